/*
 * Defines printer configuration parameters, each as a small class that fills in one of three base
 * types with fixed data. The enumerated classes supply a nested enum type and an array of
 * printer-side strings that list the same number of entries in the same order, plus an int
 * default. The integer classes supply a default and inclusive-looking min and max bounds, and the
 * string classes supply a default and, for most, a validation pattern. Every class also reports
 * Protected and ReadOnly flags and converts implicitly to string through ToString. Each array and
 * settable field belongs to its own instance, and because C# runs field initializers before the
 * base constructor, those values are already filled when the base constructor starts.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    #region EnqAck handshaking

    /// <summary>
    /// Two-state enumerated parameter whose int values 0 and 1 line up with the strings "DISABLE"
    /// and "ENABLE" in the array below.
    /// </summary>
    public class EnqAckHandshakeParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// An instance field rather than a static one, so every parameter object holds its own copy
        /// of the array; as a field initializer it is filled before the base constructor runs, so
        /// it is ready even if that constructor reaches GetPrinterValueArray.
        /// </summary>
        private string[] _printerValues = { "DISABLE", "ENABLE" };

        /// <summary>
        /// The members carry no explicit numbers, so C# gives them 0 and 1 in order; their position
        /// must stay in step with _printerValues, and reordering one list without the other would
        /// pair a member with the wrong printer string.
        /// </summary>
        public enum enumedValueList
        {
            EnqAckHandshake_DISABLE, EnqAckHandshake_ENABLE
        }

        /// <summary>
        /// Three entry points, none, int and string, each handing its argument straight to the base
        /// constructor without any work of its own.
        /// </summary>
        public EnqAckHandshakeParameter() : base() { }
        public EnqAckHandshakeParameter(int expression) : base(expression) { }
        public EnqAckHandshakeParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        /// <summary>
        /// Returns the Type of the nested enum rather than a value, which lets base code inspect
        /// the members of this particular list without knowing the concrete class.
        /// </summary>
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Returns the same array reference on every call, not a copy, so any caller that writes
        /// into the result changes the mapping for this instance from then on.
        /// </summary>
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 0 equals (int)enumedValueList.EnqAckHandshake_DISABLE and sits at the "DISABLE" position
        /// of the array.
        /// </summary>
        public override int DefaultValue
        {
            get { return 0; }
        }

        /// <summary>
        /// False here; within this file only AdminPasswordParameter returns true from Protected.
        /// </summary>
        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Lets an instance be passed wherever a string is expected, the result being whatever
        /// ToString yields; a null instance throws NullReferenceException here because ToString is
        /// called on it directly.
        /// </summary>
        public static implicit operator string(EnqAckHandshakeParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region LastTcomTime

    /// <summary>
    /// String parameter whose DefaultValue and ValidateExp overrides both return empty literals;
    /// unlike the enumerated and integer classes it has no int constructor.
    /// </summary>
    public class LastTcomTimeParameter : StringParameterBase
    {
        public LastTcomTimeParameter() : base() { }
        public LastTcomTimeParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string DefaultValue
        {
            get
            {
                return "";
            }
        }
        public override string ValidateExp
        {
            get
            {
                return "";
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(LastTcomTimeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region Newline

    /// <summary>
    /// Three-way enumerated parameter; DefaultValue 0 picks Newline_CRLF, which stands at "CR/LF".
    /// </summary>
    public class NewlineParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// The printer strings differ in spelling from the enum member names ("CR/LF" against
        /// Newline_CRLF), so the two lists can only be paired by position, not by matching their
        /// text.
        /// </summary>
        private string[] _printerValues = { "CR/LF", "CR", "LF" };

        /// <summary>
        /// Positions 0, 1 and 2 pair with "CR/LF", "CR" and "LF" respectively.
        /// </summary>
        public enum enumedValueList
        {
            Newline_CRLF, Newline_CR, Newline_LF
        }

        public NewlineParameter() : base() { }
        public NewlineParameter(int expression) : base(expression) { }
        public NewlineParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(NewlineParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region Parity

    /// <summary>
    /// Five-way enumerated parameter; DefaultValue 0 selects Parity_NONE, paired with "NONE".
    /// </summary>
    public class ParityParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Five entries, matching the five enum members in order; Parity_MARK, for example, is 3
        /// and stands at "MARK".
        /// </summary>
        private string[] _printerValues = { "NONE", "EVEN", "ODD", "MARK", "SPACE" };

        public enum enumedValueList
        {
            Parity_NONE, Parity_EVEN, Parity_ODD, Parity_MARK, Parity_SPACE
        }

        public ParityParameter() : base() { }
        public ParityParameter(int expression) : base(expression) { }
        public ParityParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(ParityParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region ReceiveBufferSize

    /// <summary>
    /// Integer parameter with a default of 1024 that lies within its 100 to 20000 bounds.
    /// </summary>
    public class ReceiveBufferSizeParameter : IntegerParameterBase
    {
        public ReceiveBufferSizeParameter() : base() { }
        public ReceiveBufferSizeParameter(int expression) : base(expression) { }
        public ReceiveBufferSizeParameter(string expression) : base(expression) { }
        /// <summary>
        /// The default is fixed here while MinValue and MaxValue are separate overrides, so
        /// changing the bounds so that 1024 falls outside them would leave the default out of
        /// range.
        /// </summary>
        public override int DefaultValue
        {
            get { return 1024; }
        }

        public override int MinValue
        {
            get { return 100; }
        }

        public override int MaxValue
        {
            get { return 20000; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(ReceiveBufferSizeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion



    #region RtsCtsHandshake

    /// <summary>
    /// Same two-state shape as EnqAckHandshakeParameter, with its own enum and array; the two are
    /// kept separately, so editing one leaves the other unchanged.
    /// </summary>
    public class RtsCtsHandshakeParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "DISABLE", "ENABLE" };

        public enum enumedValueList
        {
            RtsCtsHandshake_DISABLE, RtsCtsHandshake_ENABLE
        }

        public RtsCtsHandshakeParameter() : base() { }
        public RtsCtsHandshakeParameter(int expression) : base(expression) { }
        public RtsCtsHandshakeParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(RtsCtsHandshakeParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region Stopbits   

    /// <summary>
    /// Two-way enumerated parameter where the enum's int value is one less than the printer text it
    /// pairs with.
    /// </summary>
    public class StopbitsParameter : EnumeratedParameterBase
    {

        /// <summary>
        /// Stopbits_1 is 0 and stands at "1", Stopbits_2 is 1 and stands at "2"; an int passed to
        /// the int constructor is read as the enum value, not the stop-bit count.
        /// </summary>
        private string[] _printerValues = { "1", "2" };

        public enum enumedValueList
        {
            Stopbits_1, Stopbits_2
        }

        public StopbitsParameter() : base() { }
        public StopbitsParameter(int expression) : base(expression) { }
        public StopbitsParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 0 here means Stopbits_1, that is the "1" entry.
        /// </summary>
        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(StopbitsParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region TransmitBufferSize

    /// <summary>
    /// Carries the same default and bounds as ReceiveBufferSizeParameter, but as a separate class,
    /// so a change to one set of numbers does not reach the other.
    /// </summary>
    public class TransmitBufferSizeParameter : IntegerParameterBase
    {
        public TransmitBufferSizeParameter() : base() { }
        public TransmitBufferSizeParameter(int expression) : base(expression) { }
        public TransmitBufferSizeParameter(string expression) : base(expression) { }
        public override int DefaultValue
        {
            get { return 1024; }
        }

        public override int MinValue
        {
            get { return 100; }
        }

        public override int MaxValue
        {
            get { return 20000; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(TransmitBufferSizeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region XonXoffHandshakeFromHost

    /// <summary>
    /// Two-state enumerated parameter, defaulting to 0, which is XonXoffHandshakeFromHost_DISABLE
    /// and pairs with "DISABLE".
    /// </summary>
    public class XonXoffHandshakeFromHostParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "DISABLE", "ENABLE" };

        public enum enumedValueList
        {
            XonXoffHandshakeFromHost_DISABLE, XonXoffHandshakeFromHost_ENABLE
        }

        public XonXoffHandshakeFromHostParameter() : base() { }
        public XonXoffHandshakeFromHostParameter(int expression) : base(expression) { }
        public XonXoffHandshakeFromHostParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(XonXoffHandshakeFromHostParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region XonXoffHandshakeToHost
    /// <summary>
    /// Counterpart of the from-host class with an identical value list and default; the enum member
    /// names are what tell the two apart.
    /// </summary>
    public class XonXoffHandshakeToHostParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "DISABLE", "ENABLE" };

        public enum enumedValueList
        {
            XonXoffHandshakeToHost_DISABLE, XonXoffHandshakeToHost_ENABLE
        }

        public XonXoffHandshakeToHostParameter() : base() { }
        public XonXoffHandshakeToHostParameter(int expression) : base(expression) { }
        public XonXoffHandshakeToHostParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(XonXoffHandshakeToHostParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region DisplayContrast

    /// <summary>
    /// Three-level enumerated parameter whose enum members share the exact spelling of the printer
    /// strings.
    /// </summary>
    public class DisplayContrastParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Positions 0, 1 and 2 pair with "LOW", "MEDIUM" and "HIGH".
        /// </summary>
        private string[] _printerValues = { "LOW", "MEDIUM", "HIGH" };

        public enum enumedValueList
        {
            LOW, MEDIUM, HIGH
        }

        public DisplayContrastParameter() : base() { }
        public DisplayContrastParameter(int expression) : base(expression) { }
        public DisplayContrastParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 1 is enumedValueList.MEDIUM, so a new value starts at the middle level rather than at
        /// the first entry as most classes here do.
        /// </summary>
        public override int DefaultValue
        {
            get
            {
                return 1;
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(DisplayContrastParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region DisplayOrientation


    /// <summary>
    /// Two-way enumerated parameter with enum member names spelled like the printer strings;
    /// DefaultValue 0 is NORMAL.
    /// </summary>
    public class DisplayOrientationParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "NORMAL", "ROTATED" };

        public enum enumedValueList
        {
            NORMAL, ROTATED
        }

        public DisplayOrientationParameter() : base() { }
        public DisplayOrientationParameter(int expression) : base(expression) { }
        public DisplayOrientationParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(DisplayOrientationParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region SleepTimer

    /// <summary>
    /// Seven-way enumerated parameter whose printer strings contain spaces while the enum names use
    /// underscores and put the number last.
    /// </summary>
    public class SleepTimerParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Seven entries in the same order as the enum: index 0 is "ALWAYS OFF", 1 to 5 are the
        /// timed settings, and 6 is "ALWAYS ON".
        /// </summary>
        private string[] _printerValues = { "ALWAYS OFF", "5 SECONDS", "10 SECONDS", "20 SECONDS", "30 SECONDS", "60 SECONDS", "ALWAYS ON" };

        public enum enumedValueList
        {
            ALWAYS_OFF, SECONDS_5, SECONDS_10, SECONDS_20, SECONDS_30, SECONDS_60, ALWAYS_ON
        }

        public SleepTimerParameter() : base() { }
        public SleepTimerParameter(int expression) : base(expression) { }
        public SleepTimerParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 3 equals (int)enumedValueList.SECONDS_20 and sits at "20 SECONDS" in the array.
        /// </summary>
        public override int DefaultValue
        {
            get
            {
                return 3;
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(SleepTimerParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region StandbyTimer

    /// <summary>
    /// Six-way enumerated parameter; unlike SleepTimerParameter, its off state, DISABLED, comes
    /// last at index 5 instead of first.
    /// </summary>
    public class StandbyTimerParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// The five timed entries come first in rising order; the position of each entry pairs it
        /// with the enum member of the same rank.
        /// </summary>
        private string[] _printerValues = { "5 MINS", "10 MINS", "20 MINS", "30 MINS", "60 MINS", "DISABLED" };

        public enum enumedValueList
        {
            MINS_5, MINS_10, MINS_20, MINS_30, MINS_60, DISABLED
        }

        public StandbyTimerParameter() : base() { }
        public StandbyTimerParameter(int expression) : base(expression) { }
        public StandbyTimerParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 3 equals (int)enumedValueList.MINS_30 and lines up with "30 MINS".
        /// </summary>
        public override int DefaultValue
        {
            get
            {
                return 3;
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(StandbyTimerParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion

    #region EmulationAdjustBase

    /// <summary>
    /// Signed integer parameter whose bounds, from -300 to 300, sit evenly around a default of 0,
    /// giving 601 whole values if both ends are included.
    /// </summary>
    public class EmulationAdjustBaseParameter : IntegerParameterBase
    {
        public EmulationAdjustBaseParameter() : base() { }
        public EmulationAdjustBaseParameter(int expression) : base(expression) { }
        public EmulationAdjustBaseParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return -300; }
        }

        public override int MaxValue
        {
            get { return 300; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(EmulationAdjustBaseParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region EmulationAdjustStop

    /// <summary>
    /// Same numbers as EmulationAdjustBaseParameter, held in a separate class, so changing the
    /// range of one does not move the other.
    /// </summary>
    public class EmulationAdjustStopParameter : IntegerParameterBase
    {
        public EmulationAdjustStopParameter() : base() { }
        public EmulationAdjustStopParameter(int expression) : base(expression) { }
        public EmulationAdjustStopParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return -300; }
        }

        public override int MaxValue
        {
            get { return 300; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(EmulationAdjustStopParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region Emulation

    /// <summary>
    /// Two-way enumerated parameter where the enum names OFF and ON pair with the printer strings
    /// "DISABLED" and "E4".
    /// </summary>
    public class EmulationParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Position alone links these strings to OFF and ON, since their text shares nothing with
        /// the member names.
        /// </summary>
        private string[] _printerValues = { "DISABLED", "E4" };

        public enum enumedValueList
        {
            OFF, ON
        }

        public EmulationParameter() : base() { }
        public EmulationParameter(int expression) : base(expression) { }
        public EmulationParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(EmulationParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region AdminPassword

    /// <summary>
    /// String parameter that is the only class in this file to return true from Protected.
    /// </summary>
    public class AdminPasswordParameter : StringParameterBase
    {
        public AdminPasswordParameter() : base() { }
        public AdminPasswordParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        /// <summary>
        /// A fixed literal, so every instance that falls back on DefaultValue gets the same text.
        /// </summary>
        public override string DefaultValue
        {
            get
            {
                return "pass";
            }
        }
        /// <summary>
        /// Returns an empty literal, as LastTcomTimeParameter and SmtpAddressParameter do.
        /// </summary>
        public override string ValidateExp
        {
            get
            {
                return "";
            }
        }

        public override bool Protected
        {
            get { return true; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(AdminPasswordParameter Parameter)
        {
            return Parameter.ToString();
        }
    }
    #endregion

    #region CPUBoardRev

    /// <summary>
    /// Read-only enumerated parameter whose default, unlike the fixed values of the other classes,
    /// is held in a field and can be replaced.
    /// </summary>
    public class CPUBoardRevParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Initial default 2, which is enumedValueList.FensanorUpgrade and the third entry of
        /// _printerValues.
        /// </summary>
        private int defaultValue = 2;

        /// <summary>
        /// Six entries matching the six enum members by position only.
        /// </summary>
        private string[] _printerValues = { "1-971130", "1-971630", "1-971156", "1-971161", "1-971160", "1-971171" };

        public enum enumedValueList
        {
            Fensanor_1, Fensanor_2, FensanorUpgrade, TALRETOR, PD42, DeltaUpgrade
        }

        public CPUBoardRevParameter() : base() { }
        public CPUBoardRevParameter(int expression) : base(expression) { }
        public CPUBoardRevParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// The setter accepts any int; nothing here checks that it falls within the six enum
        /// positions 0 to 5.
        /// </summary>
        public override int DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        /// <summary>
        /// True, one of three classes here with a read-only flag, with LanguagesParameter and
        /// DTOnlyParameter.
        /// </summary>
        public override bool ReadOnly
        {
            get { return true; }
        }

        #endregion

        public static implicit operator string(CPUBoardRevParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region Languages

    /// <summary>
    /// Read-only string parameter that overrides only DefaultValue and ReadOnly, leaving Protected
    /// and ValidateExp to its base class.
    /// </summary>
    public class LanguagesParameter : StringParameterBase
    {

        public LanguagesParameter() : base() { }
        public LanguagesParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string DefaultValue
        {
            get
            {
                return "";
            }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        #endregion

        public static implicit operator string(LanguagesParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region ComInterface

    /// <summary>
    /// Enumerated parameter that supplies both a printer-side array and a separate presentation
    /// array.
    /// </summary>
    public class ComInterfaceParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Upper-case printer text; the second entry is spelled "USB DEVICE".
        /// </summary>
        private string[] _printerValues = { "IEEE 1284", "USB DEVICE" };
        /// <summary>
        /// Same length and order as _printerValues but with mixed case for the second entry, so
        /// positions must stay aligned across all three lists: the enum, this array and the printer
        /// array.
        /// </summary>
        private string[] _presentation = { "IEEE 1284", "USB Device" };

        public enum enumedValueList
        {
            IEEE1284, USBDEVICE
        }

        public ComInterfaceParameter() : base() { }
        public ComInterfaceParameter(int expression) : base(expression) { }
        public ComInterfaceParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Overrides GetPresentationValueArray, which only ComInterfaceParameter and
        /// UsbKeyboardParameter do in this file; like GetPrinterValueArray, it hands back the
        /// field's own array rather than a copy.
        /// </summary>
        protected override String[] GetPresentationValueArray()
        {
            return _presentation;
        }

        #endregion

        public static implicit operator string(ComInterfaceParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region SetClock

    /// <summary>
    /// Two-way enumerated parameter; DefaultValue 0 is SetClock_OFF, paired with "OFF".
    /// </summary>
    public class SetClockParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "OFF", "ON" };

        public enum enumedValueList
        {
            SetClock_OFF, SetClock_ON
        }

        public SetClockParameter() : base() { }
        public SetClockParameter(int expression) : base(expression) { }
        public SetClockParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(SetClockParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion

    #region UsbKeyboard

    /// <summary>
    /// Four-way enumerated parameter that, like ComInterfaceParameter, keeps a separate
    /// presentation array.
    /// </summary>
    public class UsbKeyboardParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Upper-case printer strings in the same order as the enum, US at 0 through GERMAN at 3.
        /// </summary>
        private string[] _printerValues = { "US", "SWEDISH", "FRENCH", "GERMAN" };
        /// <summary>
        /// Title-case text at the same four positions; adding a keyboard layout means adding one
        /// entry to each of the enum and the two arrays at the same index.
        /// </summary>
        private string[] _presentation = { "US", "Swedish", "French", "German" };

        public enum enumedValueList
        {
            US, SWEDISH, FRENCH, GERMAN
        }

        public UsbKeyboardParameter() : base() { }
        public UsbKeyboardParameter(int expression) : base(expression) { }
        public UsbKeyboardParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 0 is enumedValueList.US.
        /// </summary>
        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        protected override String[] GetPresentationValueArray()
        {
            return _presentation;
        }
        #endregion

        public static implicit operator string(UsbKeyboardParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region AlertMailFromAddress

    /// <summary>
    /// String parameter for an address, with a Description and a validation pattern shared with
    /// AlertMailToAddressParameter.
    /// </summary>
    public class AlertMailFromAddressParameter : StringParameterBase
    {
        public AlertMailFromAddressParameter() : base() { }
        public AlertMailFromAddressParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        /// <summary>
        /// String.Format is called with no arguments, and since the text holds no braces it comes
        /// back unchanged.
        /// </summary>
        public override string Description
        {
            get
            {
                return String.Format("This Parameter requires a string value of format 'a@b.c'.");
            }
        }
        public override string DefaultValue
        {
            get
            {
                return "";
            }
        }
        public override string ValidateExp
        {
            get
            {
                return "\\w+@\\w+\\.\\w+|^$";
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(AlertMailFromAddressParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region AlertMailToAddress

    /// <summary>
    /// Carries the same Description, default and pattern as AlertMailFromAddressParameter, written
    /// out again rather than shared, so a change to the accepted format must be made in both
    /// classes.
    /// </summary>
    public class AlertMailToAddressParameter : StringParameterBase
    {
        public AlertMailToAddressParameter() : base() { }
        public AlertMailToAddressParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string Description
        {
            get
            {
                return String.Format("This Parameter requires a string value of format 'a@b.c'.");
            }
        }
        public override string DefaultValue
        {
            get
            {
                return "";
            }
        }
        public override string ValidateExp
        {
            get
            {
                return "\\w+@\\w+\\.\\w+|^$";
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(AlertMailToAddressParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region SmtpAddress

    public class SmtpAddressParameter : StringParameterBase
    {
        public SmtpAddressParameter() : base() { }
        public SmtpAddressParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string DefaultValue
        {
            get
            {
                return "0.0.0.0";
            }
        }
        public override string ValidateExp
        {
            get
            {
                return "";
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(SmtpAddressParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion

    #region SmtpFromDhcp

    /// <summary>
    /// Two-way enumerated parameter with lower-case printer strings, defaulting to 0, that is
    /// "dhcp".
    /// </summary>
    public class SmtpFromDhcpParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Paired by position with the enum members below, index 0 with "dhcp" and index 1 with
        /// "manual".
        /// </summary>
        private string[] _printerValues = { "dhcp", "manual" };

        public enum enumedValueList
        {
            SnmpAutFailureTrap_DHCP, SnmpAutFailureTrap_Manual
        }

        public SmtpFromDhcpParameter() : base() { }
        public SmtpFromDhcpParameter(int expression) : base(expression) { }
        public SmtpFromDhcpParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(SmtpFromDhcpParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region SmtpPort

    /// <summary>
    /// Integer parameter bounded from 1 to 65535, the full TCP port range without 0, with a default
    /// of 25, the standard SMTP port.
    /// </summary>
    public class SmtpPortParameter : IntegerParameterBase
    {
        public SmtpPortParameter() : base() { }
        public SmtpPortParameter(int expression) : base(expression) { }
        public SmtpPortParameter(string expression) : base(expression) { }
        public override int DefaultValue
        {
            get { return 25; }
        }

        public override int MinValue
        {
            get { return 1; }
        }

        public override int MaxValue
        {
            get { return 65535; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(SmtpPortParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region ClipDefault

    /// <summary>
    /// Two-way enumerated parameter whose enum names OFF and ON match its printer strings,
    /// defaulting to OFF.
    /// </summary>
    public class ClipDefaultParameter : EnumeratedParameterBase
    {
        private string[] _printerValues = { "OFF", "ON" };

        public enum enumedValueList
        {
            OFF, ON
        }

        public ClipDefaultParameter() : base() { }
        public ClipDefaultParameter(int expression) : base(expression) { }
        public ClipDefaultParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(ClipDefaultParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region Contrast

    /// <summary>
    /// Eleven-way enumerated parameter whose steps run from -10% to +10% in 2% increments.
    /// </summary>
    public class ContrastParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Index i pairs with (i - 5) * 2 percent: index 0 is "-10%", index 5 is "+0%", and index 8
        /// gives (8 - 5) * 2 = "+6%".
        /// </summary>
        private string[] _printerValues = { "-10%", "-8%", "-6%", "-4%", "-2%", "+0%", "+2%", "+4%", "+6%", "+8%", "+10%" };

        public enum enumedValueList
        {
            /// <summary>
            /// Numbered explicitly from 0 to 10, the same values C# would assign on its own, which
            /// makes the index of each member in _printerValues visible at a glance.
            /// </summary>
            Contrast_Minus10Percent = 0,
            Contrast_Minus8Percent = 1,
            Contrast_Minus6Percent = 2,
            Contrast_Minus4Percent = 3,
            Contrast_Minus2Percent = 4,
            Contrast_0Percent = 5,
            Contrast_2Percent = 6,
            Contrast_4Percent = 7,
            Contrast_6Percent = 8,
            Contrast_8Percent = 9,
            Contrast_10Percent = 10
        }

        public ContrastParameter() : base() { }
        public ContrastParameter(int expression) : base(expression) { }
        public ContrastParameter(string expression) : base(expression) { }

        #region EnumeratedParameterBase implementation

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        #endregion

        #region ParameterBase implementation

        /// <summary>
        /// 5 is Contrast_0Percent, the middle entry "+0%", leaving five steps on each side.
        /// </summary>
        public override int DefaultValue
        {
            get
            {
                return 5;
            }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        public static implicit operator string(ContrastParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region DTOnly

    /// <summary>
    /// Read-only string parameter with a fixed default literal and no ValidateExp or Protected
    /// override of its own.
    /// </summary>
    public class DTOnlyParameter : StringParameterBase
    {
        public DTOnlyParameter() : base() { }
        public DTOnlyParameter(string expression) : base(expression) { }

        #region StringParameterBase implementation

        public override string DefaultValue
        {
            get
            {
                return "DT-TTR";
            }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        #endregion

        public static implicit operator string(DTOnlyParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region LabelConstant

    /// <summary>
    /// Integer parameter whose upper bound and default are fixed but whose lower bound is held in a
    /// field and can be changed.
    /// </summary>
    public class LabelConstantParameter : IntegerParameterBase
    {
        /// <summary>
        /// Starts at 50, below the default of 85 and the maximum of 115.
        /// </summary>
        private int minValue = 50;

        public LabelConstantParameter() : base() { }
        public LabelConstantParameter(int expression) : base(expression) { }
        public LabelConstantParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 85; }
        }

        public override int MinValue
        {
            get { return minValue; }
            // Stores any int without checking it; the default only stays in range while MinValue
            // is at most 85, and the range only holds values while MinValue is at most 115.
            set { minValue = value; }
        }

        public override int MaxValue
        {
            get { return 115; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(LabelConstantParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region LabelFactor

    /// <summary>
    /// Integer parameter bounded from 10 to 50 with a default of 40, the default lying ten below
    /// the top of the range.
    /// </summary>
    public class LabelFactorParameter : IntegerParameterBase
    {
        public LabelFactorParameter() : base() { }
        public LabelFactorParameter(int expression) : base(expression) { }
        public LabelFactorParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 40; }
        }

        public override int MinValue
        {
            get { return 10; }
        }

        public override int MaxValue
        {
            get { return 50; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(LabelFactorParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region LabelOffset

    /// <summary>
    /// Integer parameter with symmetric bounds from -50 to 50 around a default of 0.
    /// </summary>
    public class LabelOffsetParameter : IntegerParameterBase
    {
        public LabelOffsetParameter() : base() { }
        public LabelOffsetParameter(int expression) : base(expression) { }
        public LabelOffsetParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return -50; }
        }

        public override int MaxValue
        {
            get { return 50; }
        }

        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(LabelOffsetParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion

    #region Length

    /// <summary>
    /// Integer parameter in which the default, minimum and maximum are all held in fields and can
    /// each be replaced.
    /// </summary>
    public class LengthParameter : IntegerParameterBase
    {
        /// <summary>
        /// Has no initializer, so C# leaves it at 0; the starting range is therefore 0 to 10000
        /// with a default of 1200.
        /// </summary>
        private int minValue;
        private int defaultValue = 1200;
        private int maxValue = 10000;

        public LengthParameter() : base() { }
        public LengthParameter(int expression) : base(expression) { }
        public LengthParameter(string expression) : base(expression) { }

        /// <summary>
        /// The three setters are independent and none checks the others, so callers must keep
        /// MinValue at or below DefaultValue and DefaultValue at or below MaxValue themselves; for
        /// example, setting MaxValue to 1000 without lowering the default leaves 1200 above the top
        /// bound.
        /// </summary>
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

        public static implicit operator string(LengthParameter parameter)
        {
            return parameter.ToString();
        }

    }
    #endregion


    #region LenSlowMode

    /// <summary>
    /// Integer parameter bounded from 0 to 32000, with its default of 0 at the lower bound.
    /// </summary>
    public class LenSlowModeParameter : IntegerParameterBase
    {
        public LenSlowModeParameter() : base() { }
        public LenSlowModeParameter(int expression) : base(expression) { }
        public LenSlowModeParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            get { return 32000; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(LenSlowModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion


    #region LowDiameter

    /// <summary>
    /// Integer parameter bounded from 0 to 100 whose default of 0 also sits at the lower bound.
    /// </summary>
    public class LowDiameterParameter : IntegerParameterBase
    {
        public LowDiameterParameter() : base() { }
        public LowDiameterParameter(int expression) : base(expression) { }
        public LowDiameterParameter(string expression) : base(expression) { }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            get { return 0; }
        }

        public override int MaxValue
        {
            get { return 100; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(LowDiameterParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion
}
