/*
 * Records whether the 203 dpi print head is installed and supplies its fixed resolution and width
 * in dots for the head properties of Options. Options sets it to "True" at construction,
 * overriding the False default.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for PrintHead203dpiHw.
	/// </summary>
	public class PrintHead203dpiHw : EnumeratedBaseParameter
	{
		private string[] _printerValues = new string[]{"True","False"};

		public PrintHead203dpiHw():base()
		{
		}

		public PrintHead203dpiHw(int expression):base(expression)
		{
		}

		public PrintHead203dpiHw(string expression) : base(expression)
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
			get	{ return 203; }
		}
		/// <summary>
		/// 832 dots at 203 dpi is about 104 mm, the figure Options.PrintHeadWidthMM reports.
		/// </summary>
		public int Width
		{
			get	{ return 832; }
		}
		
		/// <summary>
		/// Writes only when the state changes: "False" with installIt true becomes "True", "True"
		/// with installIt false becomes "False"; any other text is left alone.
		/// </summary>
		public void SetInstalled(bool installIt)
		{
			if(ToString().Equals("False"))
			{
				if (installIt)
					FromString("True");
            }
			else
			{
				if (ToString().Equals("True"))
				{
					if (!installIt)
						FromString("False");
				}
			}
		}

		/// <summary>
		/// Exact, case-sensitive match on "True"; any other text counts as not installed.
		/// </summary>
		public bool GetInstalled()
		{
			return ToString().Equals("True");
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
