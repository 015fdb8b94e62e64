/*
 * Declares the SNMP settings: an enable or disable choice for authentication-failure traps, plus
 * three text settings for the read community, the read-write community and the system name. The
 * text classes override only DefaultValue. The enumerated class pairs its enum with a text array
 * in the same order, and its implicit operators convert from the enum, from text and to text.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    #region SNMPAuthenticationFailureTrapParameter

    /// <summary>
    /// Summary description for SNMPAuthenticationFailureTrapParameter.
    /// </summary>
    public class SNMPAuthenticationFailureTrapParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// The int constructor takes an ordinal, 0 for DISABLE or 1 for ENABLE, and the string
        /// constructor takes text.
        /// </summary>
        public SNMPAuthenticationFailureTrapParameter() : base() { }
        public SNMPAuthenticationFailureTrapParameter(int expression) : base(expression) { }
        public SNMPAuthenticationFailureTrapParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// DISABLE is 0 and is the default, and ENABLE is 1. _printerValues[0] and [1] must keep
        /// this order.
        /// </summary>
        public enum enumedValueList
        {
            DISABLE,
            ENABLE
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.DISABLE; }
        }
        private string[] _printerValues = { "DISABLE", "ENABLE" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// For example, enumedValueList.ENABLE converts to new
        /// SNMPAuthenticationFailureTrapParameter(1).
        /// </summary>
        public static implicit operator SNMPAuthenticationFailureTrapParameter(enumedValueList enumValue)
        {
            return new SNMPAuthenticationFailureTrapParameter((int)enumValue);
        }
        public static implicit operator SNMPAuthenticationFailureTrapParameter(string enumValueName)
        {
            return new SNMPAuthenticationFailureTrapParameter(enumValueName);
        }
        /// <summary>
        /// Gives ToString's text. A null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator String(SNMPAuthenticationFailureTrapParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for SNMPReadCommunityParameter.
    /// </summary>
    public class SNMPReadCommunityParameter : StringBaseParameter
    {
        public SNMPReadCommunityParameter()
            : base()
        {
        }
        public SNMPReadCommunityParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            // Defaults to "public", the customary SNMP read-only community string.
            get { return "public"; }
        }
    }

    /// <summary>
    /// Summary description for SNMPReadWriteCommunityParameter.
    /// </summary>
    public class SNMPReadWriteCommunityParameter : StringBaseParameter
    {
        public SNMPReadWriteCommunityParameter()
            : base()
        {
        }
        public SNMPReadWriteCommunityParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            // Defaults to "private", the customary SNMP read-write community string.
            get { return "private"; }
        }
    }

    /// <summary>
    /// Summary description for SNMPSystemNameParameter.
    /// </summary>
    public class SNMPSystemNameParameter : StringBaseParameter
    {
        public SNMPSystemNameParameter()
            : base()
        {
        }
        public SNMPSystemNameParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
