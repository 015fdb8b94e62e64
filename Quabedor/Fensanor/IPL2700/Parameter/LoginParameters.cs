/*
 * Declares the login, identity and network-type settings as small subclasses of
 * StringBaseParameter and EnumeratedBaseParameter. The string classes set a DefaultValue, and the
 * two password classes also set Protected. The enumerated classes pair a nested enum with a
 * device-text array in the same order, so the ordinal indexes the text, and four of the five
 * override Protected and ReadOnly explicitly. UserAllowedUpgradeParameter rewrites incoming text
 * before base parsing and builds its own text by indexing its array with Value. Four enumerated
 * classes convert only to string, while UserAllowedUpgradeParameter also converts from its enum
 * and from text.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Summary description for ChangePasswordParameter.
    /// </summary>
    public class ChangePasswordParameter : StringBaseParameter
    {
        public ChangePasswordParameter() : base() { }
        public ChangePasswordParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            get { return ""; }
        }
        /// <summary>
        /// Marked Protected, as LoginPasswordParameter is. The user-name classes in this file keep
        /// the base value.
        /// </summary>
        public override Boolean Protected
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Summary description for CurrentUserParameter.
    /// </summary>
    public class CurrentUserParameter : StringBaseParameter
    {
        public CurrentUserParameter() : base() { }
        public CurrentUserParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            // Defaults to "user", which differs from LoginUserParameter's "admin".
            get { return "user"; }
        }
    }

    #region HpJetAdminParameter

    /// <summary>
    /// Summary description for HpJetAdminParameter.
    /// </summary>
    public class HpJetAdminParameter : EnumeratedBaseParameter
    {
        public HpJetAdminParameter() : base() { }
        public HpJetAdminParameter(int expression) : base(expression) { }
        public HpJetAdminParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            /// <summary>
            /// HpJetAdmin_On is ordinal 0 and maps to "ON", and HpJetAdmin_Off is 1 and maps to
            /// "OFF". The array below must keep this order.
            /// </summary>
            HpJetAdmin_On,
            HpJetAdmin_Off
        }
        public override int DefaultValue
        {
            // Starts at HpJetAdmin_Off, ordinal 1, whose text is "OFF".
            get { return (int)enumedValueList.HpJetAdmin_Off; }
        }
        private string[] _printerValues = { "ON", "OFF" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// Both flags are fixed at false here, so the value is neither Protected nor ReadOnly
        /// whatever the base defaults are.
        /// </summary>
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        /// <summary>
        /// Only a string conversion is declared. To build one from the enum, use the int
        /// constructor, as in new HpJetAdminParameter((int)enumedValueList.HpJetAdmin_On).
        /// </summary>
        public static implicit operator String(HpJetAdminParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    #region LastNetworkTypeParameter

    /// <summary>
    /// Summary description for LastNetworkType.
    /// </summary>
    public class LastNetworkTypeParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// The int form takes an ordinal: 0 for wireless and 1 for Ethernet.
        /// </summary>
        public LastNetworkTypeParameter() : base() { }
        public LastNetworkTypeParameter(int expression) : base(expression) { }
        public LastNetworkTypeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            LastNetworkType_Wireless,
            LastNetworkType_Ethernet
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.LastNetworkType_Wireless; }
        }
        /// <summary>
        /// The device text differs from the member names: ordinal 0 is "Wireless 802.11" (with a
        /// space and a dot) and ordinal 1 is "Ethernet".
        /// </summary>
        private string[] _printerValues = { "Wireless 802.11", "Ethernet" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// ReadOnly is true here, whereas NetworkTypeParameter, which has the same enum order and
        /// texts, is writable.
        /// </summary>
        public override bool ReadOnly { get { return true; } }
        
        public static implicit operator String(LastNetworkTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for LoginPassword.
    /// </summary>
    public class LoginPasswordParameter : StringBaseParameter
    {
        public LoginPasswordParameter() : base() { }
        public LoginPasswordParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            // Defaults to the literal "pass". LoginUserParameter defaults to "admin".
            get { return "pass"; }
        }
        public override Boolean Protected
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Summary description for LoginUser.
    /// </summary>
    public class LoginUserParameter : StringBaseParameter
    {
        public LoginUserParameter() : base() { }
        public LoginUserParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            get { return "admin"; }
        }
    }

    #region NetworkTypeParameter

    /// <summary>
    /// Summary description for NetworkType.
    /// </summary>
    public class NetworkTypeParameter : EnumeratedBaseParameter
    {
        public NetworkTypeParameter() : base() { }
        public NetworkTypeParameter(int expression) : base(expression) { }
        public NetworkTypeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            NetworkType_Wireless,
            NetworkType_Ethernet
        }
        public override int DefaultValue
        {
            // Starts at NetworkType_Wireless, ordinal 0, whose text is "Wireless 802.11".
            get { return (int)enumedValueList.NetworkType_Wireless; }
        }
        private string[] _printerValues = { "Wireless 802.11", "Ethernet" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// These are the same flags as HpJetAdminParameter: writable and not Protected.
        /// </summary>
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        public static implicit operator String(NetworkTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for PrinterNameParameter.
    /// </summary>
    public class PrinterNameParameter : StringBaseParameter
    {
        public PrinterNameParameter() : base() { }
        public PrinterNameParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    #region SetupKeyParameter

    /// <summary>
    /// Summary description for SetupKeyParameter.
    /// </summary>
    public class SetupKeyParameter : EnumeratedBaseParameter
    {
        public SetupKeyParameter() : base() { }
        public SetupKeyParameter(int expression) : base(expression) { }
        public SetupKeyParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            SetupKey_On,
            SetupKey_Off
        }
        public override int DefaultValue
        {
            // Starts at SetupKey_On, ordinal 0, text "ON", while HpJetAdminParameter starts at its
            // Off member.
            get { return (int)enumedValueList.SetupKey_On; }
        }
        private string[] _printerValues = { "ON", "OFF" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }
        
        public static implicit operator String(SetupKeyParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for SystemContactParameter.
    /// </summary>
    public class SystemContactParameter : StringBaseParameter
    {
        public SystemContactParameter()
            : base()
        {
        }
        public SystemContactParameter(string expression)
            : base(expression)
        {
        }
        /// <summary>
        /// SystemContactParameter and SystemLocationParameter both default to empty text and add
        /// nothing else to StringBaseParameter.
        /// </summary>
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for SystemLocationParameter.
    /// </summary>
    public class SystemLocationParameter : StringBaseParameter
    {
        public SystemLocationParameter()
            : base()
        {
        }
        public SystemLocationParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    #region UserAllowedUpgradeParameter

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
            /// <summary>
            /// FALSE is 0 and TRUE is 1. ToString below indexes _printerValues with Value, so only
            /// these two ordinals can be turned into text.
            /// </summary>
            FALSE,
            TRUE
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.FALSE; }
        }

        /// <summary>
        /// Rewrites device text before base parsing. Empty text becomes "FALSE", and every "user"
        /// substring becomes "TRUE", so "user" parses as TRUE and "FALSE" passes through unchanged.
        /// A null argument throws NullReferenceException at the Length check.
        /// </summary>
        public override void FromString(string printerValue)
        {
            if (printerValue.Length == 0)
                base.FromString("FALSE");
            else
                base.FromString(printerValue.Replace("user", "TRUE"));
        }

        /// <summary>
        /// These texts are in the same order as enumedValueList and are used by both ToString and
        /// GetPrinterValueArray.
        /// </summary>
        private string[] _printerValues = { "FALSE", "TRUE" };
        /// <summary>
        /// Builds the text directly from Value rather than through the base: Value 1 gives "TRUE",
        /// and any Value outside 0 and 1 throws IndexOutOfRangeException.
        /// </summary>
        public override string ToString()
        {
            return _printerValues[Value];
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// For example, enumedValueList.TRUE converts to new UserAllowedUpgradeParameter(1).
        /// </summary>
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
    #endregion
}
