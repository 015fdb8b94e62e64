using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class SensitivityParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// Each entry is the printer code for the enum member at the same position, so this array
        /// and enumedValueList must keep the same length and order. A member added to one but not
        /// the other shifts every later code.
        /// </summary>
        private string[] _printerValues = new string[]{"120", "130", "140", "160", "170", "180", "222", "226", "236", "238", "366", "369", "420", "440", "450", "460", "470", "480", "513", "527", "533", "563", "565", "567", "623", "627", "633", "647", "673", "677", "687", "720", "854", "864"};
        public enum enumedValueList
        {
            Sensitivity_120,
            Sensitivity_130,
            Sensitivity_140,
            Sensitivity_160,
            Sensitivity_170,
            Sensitivity_180,
            Sensitivity_222,
            Sensitivity_226,
            Sensitivity_236,
            Sensitivity_238,
            Sensitivity_366,
            Sensitivity_369,
            Sensitivity_420,
            Sensitivity_440,
            Sensitivity_450,
            Sensitivity_460,
            Sensitivity_470,
            Sensitivity_480,
            Sensitivity_513,
            Sensitivity_527,
            Sensitivity_533,
            Sensitivity_563,
            Sensitivity_565,
            Sensitivity_567,
            Sensitivity_623,
            Sensitivity_627,
            Sensitivity_633,
            Sensitivity_647,
            Sensitivity_673,
            Sensitivity_677,
            Sensitivity_687,
            Sensitivity_720,
            Sensitivity_854,
            Sensitivity_864
        }

        /// <summary>
        /// Initializes a EnumParameter object using the default enumeration value.
        /// </summary>
        public SensitivityParameter()
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value.
        /// </summary>
        public SensitivityParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value or expression.
        /// </summary>
        public SensitivityParameter(string expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Tells the base class which enum holds the names this parameter accepts, so parse and
        /// display use enumedValueList.
        /// </summary>
        protected override System.Type GetEnumType()
        {
            return typeof(SensitivityParameter.enumedValueList);
        }

        public override int DefaultValue
        {
            // The member's position, not the number in its name, is the value. Sensitivity_420 is
            // the thirteenth member, so this returns 12.
            get { return (int)SensitivityParameter.enumedValueList.Sensitivity_420; }
        }

        /// <summary>
        /// Returns the shared instance field, so a caller that changes an element changes the codes
        /// for this whole object.
        /// </summary>
        protected override string[] GetPrinterValueArray()
        {
            return  _printerValues;
        }

        /// <summary>
        /// Lets an enum member be assigned directly. The cast to int passes its position, for
        /// example Sensitivity_120 becomes 0.
        /// </summary>
        public static implicit operator SensitivityParameter(SensitivityParameter.enumedValueList enumValue)
        {
            return new SensitivityParameter((int)enumValue);
        }

        /// <summary>
        /// Passes the name on to the string constructor, so a name that is not in the enum is
        /// handled the same way as there.
        /// </summary>
        public static implicit operator SensitivityParameter(string enumValueName)
        {
            return new SensitivityParameter(enumValueName);
        }

        /// <summary>
        /// A null parameter throws NullReferenceException here, because ToString is called on it
        /// with no null check.
        /// </summary>
        public static implicit operator String(SensitivityParameter parameter)
        {
            return parameter.ToString();
        }
    }

    public class TestFeedModeParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// The codes follow the order of enumedValueList, so FAST is at index 0 and SLOW is at
        /// index 1.
        /// </summary>
        private string[] _printerValues = new string[]{"FAST", "SLOW"};
        public enum enumedValueList
        {
            FAST,
            SLOW
        }

        /// <summary>
        /// Initializes a EnumParameter object using the default enumeration value.
        /// </summary>
        public TestFeedModeParameter()
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value.
        /// </summary>
        public TestFeedModeParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value or expression.
        /// </summary>
        public TestFeedModeParameter(string expression)
            : base(expression)
        {
        }

        protected override System.Type GetEnumType()
        {
            return typeof(TestFeedModeParameter.enumedValueList);
        }

        public override int DefaultValue
        {
            // FAST is the first member, so the default is 0.
            get { return (int)TestFeedModeParameter.enumedValueList.FAST; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return  _printerValues;
        }

        public static implicit operator TestFeedModeParameter(TestFeedModeParameter.enumedValueList enumValue)
        {
            return new TestFeedModeParameter((int)enumValue);
        }

        public static implicit operator TestFeedModeParameter(string enumValueName)
        {
            return new TestFeedModeParameter(enumValueName);
        }

        /// <summary>
        /// A null parameter throws NullReferenceException here when it is converted to a string.
        /// </summary>
        public static implicit operator String(TestFeedModeParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Holds the top-of-form position as an integer that the base class keeps between MinValue and
    /// MaxValue.
    /// </summary>
    public class TopofFormParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Initializes a IntegerParameter object using the default enumeration value.
        /// </summary>
        public TopofFormParameter()
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value.
        /// </summary>
        public TopofFormParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value or expression.
        /// </summary>
        public TopofFormParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 20; }
        }

        public override int MinValue
        {
            // The lower bound is negative, so zero and small negative offsets, down to -10, are
            // both valid.
            get { return -10; }
        }


        public override int MaxValue
        {
            get { return 4000; }
        }
    }

    /// <summary>
    /// Holds the RFID field strength as an integer in the range 0 to 999.
    /// </summary>
    public class RFIDFieldstrengthParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Initializes a IntegerParameter object using the default enumeration value.
        /// </summary>
        public RFIDFieldstrengthParameter()
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value.
        /// </summary>
        public RFIDFieldstrengthParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value or expression.
        /// </summary>
        public RFIDFieldstrengthParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 100; }
        }

        public override int MinValue
        {
            get { return 0; }
        }


        public override int MaxValue
        {
            get { return 999; }
        }
    }

    public class RFIDEnableParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// This array is matched to enumedValueList by position, like the other code arrays.
        /// Reordering either one changes which code is sent for OFF and ON.
        /// </summary>
        private string[] _printerValues = new string[]{"DISABLE", "ENABLE"};
        public enum enumedValueList
        {
            OFF,
            ON
        }

        /// <summary>
        /// Initializes a EnumParameter object using the default enumeration value.
        /// </summary>
        public RFIDEnableParameter()
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value.
        /// </summary>
        public RFIDEnableParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a EnumParameter object to an enumeration value or expression.
        /// </summary>
        public RFIDEnableParameter(string expression)
            : base(expression)
        {
        }

        protected override System.Type GetEnumType()
        {
            return typeof(RFIDEnableParameter.enumedValueList);
        }

        public override int DefaultValue
        {
            // OFF is the first member, so the default is 0.
            get { return (int)RFIDEnableParameter.enumedValueList.OFF; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return  _printerValues;
        }

        public static implicit operator RFIDEnableParameter(RFIDEnableParameter.enumedValueList enumValue)
        {
            return new RFIDEnableParameter((int)enumValue);
        }

        public static implicit operator RFIDEnableParameter(string enumValueName)
        {
            return new RFIDEnableParameter(enumValueName);
        }

        /// <summary>
        /// A null parameter throws NullReferenceException here when it is converted to a string.
        /// </summary>
        public static implicit operator String(RFIDEnableParameter parameter)
        {
            return parameter.ToString();
        }
    }

    /// <summary>
    /// Holds the RFID retry count. Zero is allowed, and the upper limit is 10.
    /// </summary>
    public class RFIDRetriesParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Initializes a IntegerParameter object using the default enumeration value.
        /// </summary>
        public RFIDRetriesParameter()
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value.
        /// </summary>
        public RFIDRetriesParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value or expression.
        /// </summary>
        public RFIDRetriesParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 1; }
        }

        public override int MinValue
        {
            get { return 0; }
        }


        public override int MaxValue
        {
            get { return 10; }
        }
    }

    /// <summary>
    /// Holds the RFID tag adjustment as a signed value in the range -32000 to 32000. The default of
    /// 0 sits in the middle of that range.
    /// </summary>
    public class RFIDTagAdjustParameter : IntegerBaseParameter
    {
        /// <summary>
        /// Initializes a IntegerParameter object using the default enumeration value.
        /// </summary>
        public RFIDTagAdjustParameter()
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value.
        /// </summary>
        public RFIDTagAdjustParameter(int expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Initializes a IntegerParameter object to an enumeration value or expression.
        /// </summary>
        public RFIDTagAdjustParameter(string expression)
            : base(expression)
        {
        }

        public override int DefaultValue
        {
            get { return 0; }
        }

        public override int MinValue
        {
            // Both limits fit within a 16-bit signed value, because ±32000 lies inside -32768 to
            // 32767.
            get { return -32000; }
        }


        public override int MaxValue
        {
            get { return 32000; }
        }
    }

    /// <summary>
    /// Holds the RFID void text as free text. It has no list of allowed values and no range.
    /// </summary>
    public class RFIDVoidTextParameter : StringBaseParameter
    {
        /// <summary>
        /// Initializes a new instance of StringParameter using the default string.
        /// </summary>
        public RFIDVoidTextParameter()
        {
        }

        /// <summary>
        /// Initializes an instance of StringParameter to a string or expression.
        /// </summary>
        /// <param name="expression">The string or expression to initialize to.</param>
        public RFIDVoidTextParameter(string expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Gets the default string.
        /// </summary>
        public override string DefaultValue
        {
            // This text is used when no other string is given to the constructor.
            get { return "VOID"; }
        }
    }

}
