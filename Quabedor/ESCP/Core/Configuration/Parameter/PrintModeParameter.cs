/*
 * A two-choice print-mode setting with three tables indexed by the enum ordinal: the codes
 * returned through GetPrinterValueArray, the command strings returned by WritePrinterValue, and
 * the display labels.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for PrintModeParameter.
	/// </summary>
	public class PrintModeParameter : EnumeratedParameterBase
	{
		private string[] _printerReadValues = { "LP", "EZ" };
		/// <summary>
		/// Each write command starts with the ESC control character (0x1B). Index 0 pairs with read
		/// code "LP" and label "Line Printer", and index 1 with "EZ" and "Easy Print".
		/// </summary>
		private string[] _printerWriteValues = { "\x001BEZ{LP}", "\x001BEZ" };
		private string[] _presentation = { "Line Printer", "Easy Print" };

		
		public PrintModeParameter() 
		{
		}


		public PrintModeParameter(int expression) : base(expression)
		{
		}


		public PrintModeParameter(string expression) : base(expression)
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof( enumedValueList );
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerReadValues;
		}


		#region Enumerations

		public enum enumedValueList
		{
			LINEPRINT,
			EASYPRINT
		}

		#endregion


		#region EnumeratedParameterBase Overrides

		public override int DefaultValue
		{
			get{ return (int)enumedValueList.LINEPRINT; }
		}

		protected override string[] GetPresentationValueArray()
		{
			return _presentation;
		}

		#endregion


		#region Properties

		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}

		#endregion


		#region Operators

		public static implicit operator string(PrintModeParameter parameter)
		{
			return parameter.ToString();
		}

		#endregion


		#region PrinterInformation Write Methods

		public string WritePrinterValue()
		{
			// Value is used as a raw array index, so only 0 and 1 are valid. The default,
			// LINEPRINT (0), returns the first command string.
			return _printerWriteValues[this.Value];
		}

		#endregion
	}
}
