/*
 * Records whether the 300 dpi print head is installed and supplies its fixed resolution and width
 * in dots; Options sets it to "False" at construction and consults it only when the 203 dpi head
 * is not installed.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for PrintHead300dpiHw.
	/// </summary>
	public class PrintHead300dpiHw : EnumeratedBaseParameter
	{
		private string[] _printerValues = new string[]{"True","False"};

		public PrintHead300dpiHw():base()
		{
		}

		public PrintHead300dpiHw(int expression):base(expression)
		{
		}

		public PrintHead300dpiHw(string expression) : base(expression)
		{
		}
		
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		public override int DefaultValue
		{
			get	{ return (int) enumedValueList.False; }
		}
		public int Resolution
		{
			get	{ return 300; }
		}
		/// <summary>
		/// 1248 dots at 300 dpi gives 105.664 mm, reported by Options.PrintHeadWidthMM as 106.
		/// </summary>
		public int Width
		{
			get	{ return 1248; }
		}
		
		/// <summary>
		/// From "False" it writes whichever value installIt asks for, even "False" again; from any
		/// other text it writes "False" when installIt is false and otherwise leaves the value.
		/// </summary>
		public void SetInstalled(bool installIt)
		{
			if(ToString().Equals("False"))
			{
				if (installIt)
					FromString("True");
				else
					FromString("False");
            }
			else
			{
				if (!installIt)
					FromString("False");
			}
		}

		public bool GetInstalled()
		{
			return ToString().Equals("True");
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

		/// <summary>
		/// Enumerated list of valid values used in printing. Matches the index into PrinterValues
		/// </summary>
		public enum enumedValueList
		{
			True,
			False
		}
	}
}
