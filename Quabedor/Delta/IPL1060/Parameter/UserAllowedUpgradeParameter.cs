// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for UserAllowedUpgradeParameter.
    /// </summary>
    public class UserAllowedUpgradeParameter : EnumeratedBaseParameter
    {
        public UserAllowedUpgradeParameter() : base() { }
        public UserAllowedUpgradeParameter(int expression) : base(expression) { }
        public UserAllowedUpgradeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            FALSE,
            TRUE
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.FALSE; }
        }

        /// <summary>
        /// An empty device value reads as FALSE; any "user" in the text is rewritten to "TRUE"
        /// before parsing, so "user" maps to TRUE.
        /// </summary>
        public override void FromString(string printerValue)
        {
            if (printerValue.Length == 0)
                base.FromString("FALSE");
            else
                base.FromString(printerValue.Replace("user", "TRUE"));
        }

        private string[] _printerValues = { "FALSE", "TRUE" };
        /// <summary>
        /// Indexes by Value directly, so Value must stay 0 or 1, or this throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override string ToString()
        {
            return _printerValues[Value];
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator UserAllowedUpgradeParameter(enumedValueList enumValue)
        {
            return new UserAllowedUpgradeParameter((int)enumValue);
        }
        public static implicit operator UserAllowedUpgradeParameter(string expression)
        {
            return new UserAllowedUpgradeParameter(expression);
        }
        public static implicit operator String(UserAllowedUpgradeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
