using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Line ending used on the network port. The printer words are "CR/LF", "CR" and "LF", in enum
	/// order.
	/// </summary>
	public class NewlineNetParameter : EnumeratedParameterBase
	{
		public NewlineNetParameter()
		{
		}

		public NewlineNetParameter(int expression)
			: base(expression)
		{
		}

		public NewlineNetParameter(string expression)
			: base(expression)
		{
		}

		protected override System.Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// The slash in "CR/LF" is part of the printer word and must match exactly. The enum name
		/// drops it.
		/// </summary>
		string[] _printerValues = new string[] { "CR/LF", "CR", "LF" };
		public enum enumedValueList
		{
			NewlineNet_CRLF = 0,
			NewlineNet_CR = 1,
			NewlineNet_LF = 2,
		}

		public override int DefaultValue
		{
			// CR/LF is the default line ending.
			get { return (int)enumedValueList.NewlineNet_CRLF; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(NewlineNetParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
