/*
 * Declares one small class per device setting, each deriving from StringBaseParameter,
 * IntegerBaseParameter or EnumeratedBaseParameter and overriding only what differs: a
 * DefaultValue, integer bounds, a Protected flag or, for enumerated settings, a nested enum plus a
 * text array in the same order. Constructors hand their argument straight to the base constructor,
 * so how that input is handled is up to the base class. In each enumerated class, GetEnumType and
 * GetPrinterValueArray work as a pair, so an enum member's ordinal indexes its text. Implicit
 * operators let callers move between a parameter, its enum and a string.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Summary description for EnvironmentInfoParameter.
    /// </summary>
    public class EnvironmentInfoParameter : StringBaseParameter
    {
        /// <summary>
        /// Both constructors in every class of this file add nothing to the matching base
        /// constructor, so any handling of the expression belongs to the base.
        /// </summary>
        public EnvironmentInfoParameter()
            : base()
        {
        }
        public EnvironmentInfoParameter(string expression)
            : base(expression)
        {
        }
        /// <summary>
        /// EnvironmentInfoParameter, KernelLogParameter, MemInfoParameter,
        /// NetworkStatisticsParameter and SystemInfoParameter all default to empty text and differ
        /// only in their type names.
        /// </summary>
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for KernelLogParameter.
    /// </summary>
    public class KernelLogParameter : StringBaseParameter
    {
        public KernelLogParameter()
            : base()
        {
        }
        public KernelLogParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for MemInfoParameter.
    /// </summary>
    public class MemInfoParameter : StringBaseParameter
    {
        public MemInfoParameter()
            : base()
        {
        }
        public MemInfoParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for NetworkStatisticsParameter.
    /// </summary>
    public class NetworkStatisticsParameter : StringBaseParameter
    {
        public NetworkStatisticsParameter()
            : base()
        {
        }
        public NetworkStatisticsParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for SystemInfoParameter.
    /// </summary>
    public class SystemInfoParameter : StringBaseParameter
    {
        public SystemInfoParameter()
            : base()
        {
        }
        public SystemInfoParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for AvalancheAgentAddressParameter.
    /// </summary>
    public class AvalancheAgentAddressParameter : StringBaseParameter
    {
        public AvalancheAgentAddressParameter()
            : base()
        {
        }
        /// <summary>
        /// The argument is named ipAddress but goes to the base unchanged, and this class overrides
        /// no ValidateExp.
        /// </summary>
        public AvalancheAgentAddressParameter(string ipAddress)
            : base(ipAddress)
        {
        }
        /// <summary>
        /// Allows the parameter wherever a string is expected, and gives whatever ToString returns.
        /// A null parameter throws NullReferenceException because Value.ToString() is called
        /// directly.
        /// </summary>
        public static implicit operator String(AvalancheAgentAddressParameter Value)
        {
            return Value.ToString();
        }

        public override string DefaultValue
        {
            // The default is the IPv4 unspecified address.
            get { return "0.0.0.0"; }
        }
    }

    #region AvalancheEnablerModeParameter

    /// <summary>
    /// Summary description for AvalancheEnablerModeParameter.
    /// </summary>
    public class AvalancheEnablerModeParameter : EnumeratedBaseParameter
    {
        public AvalancheEnablerModeParameter()
            : base()
        {
        }
        public AvalancheEnablerModeParameter(int expression)
            : base(expression)
        {
        }
        /// <summary>
        /// Text goes through the base string constructor. The int constructor takes an ordinal,
        /// such as 2 for broadcast.
        /// </summary>
        public AvalancheEnablerModeParameter(string expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Tells the enumerated base which enum backs this parameter. It must stay in step with
        /// _printerValues below.
        /// </summary>
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// The ordinals are disable 0, manual 1 and broadcast 2. Each ordinal indexes
        /// _printerValues, so reordering or inserting a member here needs the same change in the
        /// array.
        /// </summary>
        public enum enumedValueList
        {
            disable,
            manual,
            broadcast
        }
        public override int DefaultValue
        {
            // Starts at broadcast, ordinal 2, whose text is _printerValues[2], "broadcast".
            get { return (int)enumedValueList.broadcast; }
        }
        /// <summary>
        /// The texts are in enum order, and here each one is spelled exactly like its member name.
        /// </summary>
        private string[] _printerValues = { "disable", "manual", "broadcast" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// Converts a member through the int constructor by its ordinal. For example,
        /// enumedValueList.manual becomes new AvalancheEnablerModeParameter(1).
        /// </summary>
        public static implicit operator AvalancheEnablerModeParameter(enumedValueList enumValue)
        {
            return new AvalancheEnablerModeParameter((int)enumValue);
        }
        /// <summary>
        /// Converts text through the string constructor, which decides what text is accepted.
        /// </summary>
        public static implicit operator AvalancheEnablerModeParameter(string enumValueName)
        {
            return new AvalancheEnablerModeParameter(enumValueName);
        }
        /// <summary>
        /// Gives ToString's text. A null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator String(AvalancheEnablerModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for AvalanchePasswordParameter.
    /// </summary>
    public class AvalanchePasswordParameter : StringBaseParameter
    {
        public AvalanchePasswordParameter()
            : base()
        {
        }
        public AvalanchePasswordParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
        /// <summary>
        /// Overridden to true for the password, while AvalancheUserParameter below keeps the base
        /// value.
        /// </summary>
        public override Boolean Protected
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Summary description for AvalanchePortParameter.
    /// </summary>
    public class AvalanchePortParameter : IntegerBaseParameter
    {
        public AvalanchePortParameter()
            : base()
        {
        }
        public AvalanchePortParameter(int expression)
            : base(expression)
        {
        }
        public AvalanchePortParameter(string expression)
            : base(expression)
        {
        }
        /// <summary>
        /// The default port is 1777. MinValue and MaxValue below report 0 and 9999 as the span, so
        /// a five-digit port such as 10000 lies above MaxValue.
        /// </summary>
        public override int DefaultValue
        {
            get { return 1777; }
        }
        public override int MinValue
        {
            get { return 0; }
        }
        public override int MaxValue
        {
            get { return 9999; }
        }
    }

    /// <summary>
    /// Summary description for AvalancheUserParameter.
    /// </summary>
    public class AvalancheUserParameter : StringBaseParameter
    {
        public AvalancheUserParameter()
            : base()
        {
        }
        public AvalancheUserParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for AliasParameter.
    /// </summary>
    public class AliasParameter : StringBaseParameter
    {
        public AliasParameter()
            : base()
        {
        }
        public AliasParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    #region DDNSmodeParameter

    /// <summary>
    /// Summary description for DDNSmodeParameter.
    /// </summary>
    public class DDNSmodeParameter : EnumeratedBaseParameter
    {
        public DDNSmodeParameter()
            : base()
        {
        }
        public DDNSmodeParameter(int expression)
            : base(expression)
        {
        }
        public DDNSmodeParameter(string expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Backs the parameter with enumedValueList, where DISABLE 0, ENABLE 1 and TSIG 2 index
        /// _printerValues in that order.
        /// </summary>
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public enum enumedValueList
        {
            DISABLE,
            ENABLE,
            TSIG
        }
        public override int DefaultValue
        {
            // Starts at DISABLE, ordinal 0, whose text is "DISABLE".
            get { return (int)enumedValueList.DISABLE; }
        }
        private string[] _printerValues = { "DISABLE", "ENABLE", "TSIG" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        /// <summary>
        /// For example, enumedValueList.TSIG converts to new DDNSmodeParameter(2).
        /// </summary>
        public static implicit operator DDNSmodeParameter(enumedValueList enumValue)
        {
            return new DDNSmodeParameter((int)enumValue);
        }
        public static implicit operator DDNSmodeParameter(string enumValueName)
        {
            return new DDNSmodeParameter(enumValueName);
        }
        public static implicit operator String(DDNSmodeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    /// <summary>
    /// Summary description for TimeServerParameter.
    /// </summary>
    public class TimeServerParameter : StringBaseParameter
    {
        public TimeServerParameter()
            : base()
        {
        }
        public TimeServerParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            // The trailing dot marks the host as a fully qualified DNS name, so resolvers do not
            // append a search domain to it.
            get { return "time.nist.gov."; }
        }
    }

    /// <summary>
    /// Summary description for TSIGkeyNameParameter.
    /// </summary>
    public class TSIGkeyNameParameter : StringBaseParameter
    {
        public TSIGkeyNameParameter()
            : base()
        {
        }
        public TSIGkeyNameParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for TSIGkeyParameter.
    /// </summary>
    public class TSIGkeyParameter : StringBaseParameter
    {
        public TSIGkeyParameter()
            : base()
        {
        }
        public TSIGkeyParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Summary description for ZoneParameter.
    /// </summary>
    public class ZoneParameter : StringBaseParameter
    {
        public ZoneParameter()
            : base()
        {
        }
        public ZoneParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }
}
