/*
 * Defines printer configuration parameters as small subclasses of three bases: enumerated, integer
 * and string. Each subclass supplies its default, its Protected and ReadOnly flags, and, for
 * enumerated ones, the value tables that the base reads through the overridden Get...Array
 * methods. In the enumerated classes the enum member's integer value is the index into a
 * printer-value array and, where one is given, a presentation array of the same length. Speed and
 * width classes keep their defaults (and width limits) in fields with setters, so one instance can
 * be adjusted without touching others. The rest return fixed constants. Every class adds an
 * implicit string conversion that returns ToString(), so it can be passed where a string is
 * expected.
 */
using System;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
    /// <summary>
    /// Paper type with two choices, marked read-only and not protected, and given a custom string
    /// parser below.
    /// </summary>
    public class PaperTypeParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Enum order must stay aligned with both arrays: 0 pairs with "D" and "Direct
            /// thermal", 1 with "T" and "Thermal transfer".
            /// </summary>
            PaperType_DIRECT_THERMAL = 0,
            PaperType_TRANSFER,
        }

        /// <summary>
        /// Printer codes and display labels are parallel arrays indexed by the enum value; adding a
        /// member means appending to both at the same position.
        /// </summary>
        private string[] _printerValues = new string[] { "D", "T" };
        private string[] _presentationValues = new string[] { "Direct thermal", "Thermal transfer" };

        public PaperTypeParameter() { }
        public PaperTypeParameter(int expression) : base(expression) { }
        public PaperTypeParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            // Default index 0, so a fresh instance means printer code "D", shown as "Direct
            // thermal".
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Delegates to ToString(); converting a null reference throws NullReferenceException
        /// because an instance method is called on it.
        /// </summary>
        public static implicit operator string(PaperTypeParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Accepts either the printer code or the display label for index 0; anything else,
        /// including "T", "Thermal transfer" or unrelated text, becomes 1. string.Equals here is
        /// ordinal and case-sensitive, so "d" gives 1, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public override void FromString(string printerValue)
        {
            if (printerValue.Equals("D") || printerValue.Equals(_presentationValues[0]))
                Value = 0;
            else Value = 1;
        }
    }

    /// <summary>
    /// Five-step speed choice that is editable and not protected; the printer receives the index
    /// digit while users see the label.
    /// </summary>
    public class PrintSpeed200Parameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            PrintSpeed_0 = 0,
            PrintSpeed_1,
            PrintSpeed_2,
            PrintSpeed_3,
            PrintSpeed_4
        }

        /// <summary>
        /// Codes are the index digits themselves, so enum value, array index and printer code all
        /// coincide.
        /// </summary>
        private string[] _printerValues = new string[] { "0", "1", "2", "3", "4" };
        /// <summary>
        /// Labels sit at the same indexes as the codes: index 0 is sent as "0" and shown as "1.2";
        /// index 3 is sent as "3" and shown as "3".
        /// </summary>
        private string[] _presentationValues = new string[] { "1.2", "1.6", "2", "3", "4" };

        /// <summary>
        /// Default index 3 maps to code "3" and label "3"; the DefaultValue setter changes it for
        /// this instance only.
        /// </summary>
        private int _defaultValue = 3;

        public PrintSpeed200Parameter() { }
        public PrintSpeed200Parameter(int expression) : base(expression) { }
        public PrintSpeed200Parameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(PrintSpeed200Parameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same layout as the five-step speed class, cut to its first three entries, so codes and
    /// labels for indexes 0 to 2 match that class.
    /// </summary>
    public class PrintSpeed300Parameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            PrintSpeed_0 = 0,
            PrintSpeed_1,
            PrintSpeed_2,
        }

        private string[] _printerValues = new string[] { "0", "1", "2" };
        private string[] _presentationValues = new string[] { "1.2", "1.6", "2" };

        /// <summary>
        /// Default index 2 is the last entry here, meaning code "2" and label "2".
        /// </summary>
        private int _defaultValue = 2;

        public PrintSpeed300Parameter() { }
        public PrintSpeed300Parameter(int expression) : base(expression) { }
        public PrintSpeed300Parameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(PrintSpeed300Parameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Editable integer whose default and limits are held per instance and can each be reassigned
    /// through their setters.
    /// </summary>
    public class WidthParameter : IntegerParameterBase
    {
        /// <summary>
        /// Starting values give the range 200 to 832 with the default at the top; if the setters
        /// move the limits, keeping the default inside them is up to the caller.
        /// </summary>
        private int defaultValue = 832;
        private int minValue = 200;
        private int maxValue = 832;

        public WidthParameter() { }
        public WidthParameter(int expression) : base(expression) { }
        public WidthParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public override int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        public override int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WidthParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only string with an empty default. It overrides neither Protected nor ValidateExp, so
    /// both come from StringParameterBase; the next two classes have the same shape.
    /// </summary>
    public class CFCardMemoryAvailableParameter : StringParameterBase
    {
        public CFCardMemoryAvailableParameter() { }
        public CFCardMemoryAvailableParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(CFCardMemoryAvailableParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same structure as the available-memory string class above: read-only, empty default,
    /// Protected inherited from the base.
    /// </summary>
    public class CFCardMemoryFreeParameter : StringParameterBase
    {
        public CFCardMemoryFreeParameter() { }
        public CFCardMemoryFreeParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(CFCardMemoryFreeParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Third of the read-only string trio, identical in behaviour apart from its type.
    /// </summary>
    public class CFCardMemoryParameter : StringParameterBase
    {
        public CFCardMemoryParameter() { }
        public CFCardMemoryParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(CFCardMemoryParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only integer with a fixed default of 2048. It has no MinValue or MaxValue overrides,
    /// unlike the width class, so limits come from IntegerParameterBase.
    /// </summary>
    public class FlashFreeParameter : IntegerParameterBase
    {
        public FlashFreeParameter() { }
        public FlashFreeParameter(int expression) : base(expression) { }
        public FlashFreeParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 2048; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(FlashFreeParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same pattern as the free-flash class, with the same default of 2048.
    /// </summary>
    public class FlashAvailableParameter : IntegerParameterBase
    {
        public FlashAvailableParameter() { }
        public FlashAvailableParameter(int expression) : base(expression) { }
        public FlashAvailableParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 2048; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(FlashAvailableParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only integer with a fixed default of 8192; limits are inherited from the base.
    /// </summary>
    public class RAMParameter : IntegerParameterBase
    {
        public RAMParameter() { }
        public RAMParameter(int expression) : base(expression) { }
        public RAMParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 8192; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(RAMParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only integer with a fixed default of 4096; limits are inherited from the base.
    /// </summary>
    public class FlashParameter : IntegerParameterBase
    {
        public FlashParameter() { }
        public FlashParameter(int expression) : base(expression) { }
        public FlashParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 4096; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(FlashParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only two-way memory choice; unlike the other enumerated classes it overrides only the
    /// printer-value array and has no presentation array.
    /// </summary>
    public class SelectedMemoryParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Explicit values 0 and 1 must match the indexes of "FLASH" and "CFCARD" in the array
            /// below.
            /// </summary>
            SelectedMemory_FLASH = 0,
            SelectedMemory_CFCARD = 1,
        }

        private string[] _printerValues = new string[] { "FLASH", "CFCARD" };

        public SelectedMemoryParameter() { }
        public SelectedMemoryParameter(int expression) : base(expression) { }
        public SelectedMemoryParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            // Default index 0 selects "FLASH".
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(SelectedMemoryParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Read-only string that also overrides ValidateExp with an empty expression; the three
    /// editable string classes below repeat this pattern.
    /// </summary>
    public class EthernetFirmwareVersionParameter : StringParameterBase
    {
        public EthernetFirmwareVersionParameter() { }
        public EthernetFirmwareVersionParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public static implicit operator string(EthernetFirmwareVersionParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same overrides as the firmware-version class except ReadOnly, which is false so the value
    /// can be edited.
    /// </summary>
    public class PrinterNameParameter : StringParameterBase
    {
        public PrinterNameParameter() { }
        public PrinterNameParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(PrinterNameParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same shape as the printer-name class: editable, not protected, empty default and empty
    /// ValidateExp.
    /// </summary>
    public class SystemContactParameter : StringParameterBase
    {
        public SystemContactParameter() { }
        public SystemContactParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(SystemContactParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Same shape as the contact class; only the type differs, so parameters stay distinguishable
    /// when they are converted to strings.
    /// </summary>
    public class SystemLocationParameter : StringParameterBase
    {
        public SystemLocationParameter() { }
        public SystemLocationParameter(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return ""; }
        }

        public override string ValidateExp
        {
            get { return ""; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(SystemLocationParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
