/*
 * Enumerated True/False parameter that also reports a fixed Resolution of 203 and Width of 832 and
 * lets callers read or set installation through the text "True" or "False". Its own default is
 * False, but Options sets it to "True" in its constructor.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class PrintHead203dpiHw : EnumeratedBaseParameter
    {
        public PrintHead203dpiHw() { }
        public PrintHead203dpiHw(int expression) : base(expression) { }
        public PrintHead203dpiHw(string expression) : base(expression) { }

        public enum enumedValueList
        {
            True,
            False,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        string[] _printerValues = new string[] { "True", "False" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.False; }
        }

        public int Resolution
        {
            get
            {
                // Constant, whether or not the head is installed.
                return 203;
            }
        }

		public int Width
		{
			get
			{
				return 832;
			}
		}

		public void SetInstalled(bool installIt)
		{
			// Writes only when the state must flip: "False" with installIt true becomes "True",
			// "True" with installIt false becomes "False"; any other text is left alone.
			if (ToString().Equals("False"))
			{
				if (installIt)
					FromString("True");
			}
			else if (ToString().Equals("True"))
			{
				if (!installIt)
					FromString("False");
			}
		}
		
		public bool GetInstalled()
		{
			// Installed only when the text is exactly "True".
			return (ToString().Equals("True"));
		}


        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator PrintHead203dpiHw(enumedValueList enumValue)
        {
            return new PrintHead203dpiHw((int)enumValue);
        }

        public static implicit operator PrintHead203dpiHw(string enumValueName)
        {
            return new PrintHead203dpiHw(enumValueName);
        }

        public static implicit operator string(PrintHead203dpiHw parameter)
        {
            return parameter.ToString();
        }
    }
}
