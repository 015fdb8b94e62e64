/*
 * Enumerated True/False parameter with a fixed Resolution of 300 and Width of 1248 and the same
 * install accessors as the 203 dpi head. Its default is False, which Options also sets explicitly.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class PrintHead300dpiHw : EnumeratedBaseParameter
    {
        public PrintHead300dpiHw() { }
        public PrintHead300dpiHw(int expression) : base(expression) { }
        public PrintHead300dpiHw(string expression) : base(expression) { }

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
                return 300;
            }
        }

		public int Width
		{
			get
			{
				return 1248;
			}
		}

		public void SetInstalled(bool installIt)
		{
			// From "False", a request to install writes "True" and returns. Otherwise an uninstall
			// request always writes "False", even when the text is already "False"; an install
			// request on any text other than "False" changes nothing.
			if (ToString().Equals("False"))
			{
				if (installIt)
				{
					FromString("True");
					return;
				}
			}
			if (!installIt)
				FromString("False");
		}
		
		public bool GetInstalled()
		{
			// Installed only for the exact text "True"; Options checks the 203 dpi head before
			// this one.
			return (ToString().Equals("True"));
		}

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator PrintHead300dpiHw(enumedValueList enumValue)
        {
            return new PrintHead300dpiHw((int)enumValue);
        }

        public static implicit operator PrintHead300dpiHw(string enumValueName)
        {
            return new PrintHead300dpiHw(enumValueName);
        }

        public static implicit operator string(PrintHead300dpiHw parameter)
        {
            return parameter.ToString();
        }
    }
}
