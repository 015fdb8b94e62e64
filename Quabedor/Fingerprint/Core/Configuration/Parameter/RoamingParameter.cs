using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    /// <summary>
    /// The three roaming levels without an off setting; printer values "1" to "3" line up by index
    /// with the presentation strings and the enum members.
    /// </summary>
    public class RoamingWithoutRoamingOffParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Order matters: index 0 here is the default and pairs with index 0 of the presentation
        /// array and the enum.
        /// </summary>
        private string[] _printerValues = new string[] { "1", "2", "3" };
        private string[] _presentationValues = new string[] { "Level 1 - Standard", "Level 2 - More Reluctant", "Level 3 - Very Reluctant" };

        public RoamingWithoutRoamingOffParameter() { }
        public RoamingWithoutRoamingOffParameter(int expression) : base(expression) { }
        public RoamingWithoutRoamingOffParameter(string expression) : base(expression) { }

        protected override Type GetEnumType() { return typeof(enumedValueList); }
        protected override string[] GetPrinterValueArray() { return _printerValues; }
        protected override string[] GetPresentationValueArray() { return _presentationValues; }

        /// <summary>
        /// Index 0, so a new instance starts at printer value "1", Level 1 - Standard.
        /// </summary>
        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public enum enumedValueList
        {
            RoamingWithoutRoamingOff_Standard,
            RoamingWithoutRoamingOff_MoreReluctant,
            RoamingWithoutRoamingOff_VeryReluctant
        }

        public static implicit operator string(RoamingWithoutRoamingOffParameter parameter) { return parameter.ToString(); }
    }

    /// <summary>
    /// Only printer values are supplied; no presentation array is overridden here.
    /// </summary>
    public class Wpa2EnableParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = new string[] { "OFF", "ON" };

        public Wpa2EnableParameter() { }
        public Wpa2EnableParameter(int expression) : base(expression) { }
        public Wpa2EnableParameter(string expression) : base(expression) { }

        protected override Type GetEnumType() { return typeof(enumedValueList); }
        protected override string[] GetPrinterValueArray() { return _printerValues; }

        /// <summary>
        /// Index 0 maps to "OFF".
        /// </summary>
        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public enum enumedValueList
        {
            Wpa2Enable_OFF,
            Wpa2Enable_ON
        }

        public static implicit operator string(Wpa2EnableParameter parameter) { return parameter.ToString(); }
    }

    /// <summary>
    /// Printer values "0" to "2" pair by index with the presentation strings and enum members.
    /// </summary>
    public class PowerModeParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = new string[] { "0", "1", "2" };
        private string[] _presentationValues = new string[] { "Constant Awake Mode", "Power Saving", "Fast Power Saving" };

        public PowerModeParameter() { }
        public PowerModeParameter(int expression) : base(expression) { }
        public PowerModeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType() { return typeof(enumedValueList); }
        protected override string[] GetPrinterValueArray() { return _printerValues; }
        protected override string[] GetPresentationValueArray() { return _presentationValues; }

        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public enum enumedValueList
        {
            Constant_Awake,
            Power_Saving,
            Fast_Power_Saving
        }

        public static implicit operator string(PowerModeParameter parameter) { return parameter.ToString(); }
    }

    /// <summary>
    /// Printer and presentation strings differ only in case for Canada and Japan, so the printer
    /// array must keep the exact text the printer reports.
    /// </summary>
    public class RegionParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = new string[] { "USA (FCC)", "CANADA (IC)", "EU (ETSI)", "JAPAN (MKK)" };
        private string[] _presentationValues = new string[] { "USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)" };

        public RegionParameter() { }
        public RegionParameter(int expression) : base(expression) { }
        public RegionParameter(string expression) : base(expression) { }

        protected override Type GetEnumType() { return typeof(enumedValueList); }
        protected override string[] GetPrinterValueArray() { return _printerValues; }
        protected override string[] GetPresentationValueArray() { return _presentationValues; }

        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        /// <summary>
        /// The region can be read from the printer but is never written from this tool.
        /// </summary>
        public override bool ReadOnly { get { return true; } }

        public enum enumedValueList
        {
            Region_USA_FCC,
            Region_CANADA_IC,
            Region_EU_ETSI,
            Region_JAPAN_MKK
        }

        public static implicit operator string(RegionParameter parameter) { return parameter.ToString(); }
    }

    public class RegionUnlockCodeParameter : StringParameterBase
    {
        public RegionUnlockCodeParameter() { }
        public RegionUnlockCodeParameter(string expression) : base(expression) { }

        public override string DefaultValue { get { return ""; } }
        /// <summary>
        /// An empty pattern places no constraint on the text.
        /// </summary>
        public override string ValidateExp { get { return @""; } }
        public override bool Protected { get { return true; } }
        public override bool ReadOnly { get { return true; } }

        public static implicit operator string(RegionUnlockCodeParameter parameter) { return parameter.ToString(); }
    }

    /// <summary>
    /// Roaming Off is last at index 3 with printer value "0", so index and printer value differ
    /// here; appending keeps indexes 0 to 2 equal to the reluctance levels.
    /// </summary>
    public class RoamingParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = new string[] { "1", "2", "3", "0" };
        private string[] _presentationValues = new string[] { "Level 1 - Standard", "Level 2 - More Reluctant", "Level 3 - Very Reluctant", "Roaming Off" };

        public RoamingParameter() { }
        public RoamingParameter(int expression) : base(expression) { }
        public RoamingParameter(string expression) : base(expression) { }

        protected override Type GetEnumType() { return typeof(enumedValueList); }
        protected override string[] GetPrinterValueArray() { return _printerValues; }
        protected override string[] GetPresentationValueArray() { return _presentationValues; }

        /// <summary>
        /// Index 0 is Level 1 - Standard, printer value "1", not Roaming Off.
        /// </summary>
        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public enum enumedValueList
        {
            Roaming_Standard,
            Roaming_MoreReluctant,
            Roaming_VeryReluctant,
            Roaming_off
        }

        public static implicit operator string(RoamingParameter parameter) { return parameter.ToString(); }
    }
}
