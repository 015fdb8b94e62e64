/*
 * Models the test-feed mode as a two-member enumerated parameter, FAST and SLOW, with printer
 * strings in the same order; FAST, ordinal 0, is the default. Implicit conversions let an enum
 * member or a string be assigned directly and let the value be read back as a string. The string
 * conversion calls ToString on the instance, so it throws on null.
 */
using System;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class TestFeedModeParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList 
        {
            FAST,
            SLOW
        }

        private string[] _printerValues = new string[] {"FAST", "SLOW"};
        
        public TestFeedModeParameter()
            : base()
        {
        }

        public TestFeedModeParameter(int expression)
            : base(expression)
        {
        }

        public TestFeedModeParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            get { return (int)enumedValueList.FAST; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator TestFeedModeParameter(enumedValueList enumValue)
        {
            return new TestFeedModeParameter((int)enumValue);
        }

        public static implicit operator TestFeedModeParameter(string enumValueName)
        {
            return new TestFeedModeParameter(enumValueName);
        }

        public static implicit operator string(TestFeedModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
