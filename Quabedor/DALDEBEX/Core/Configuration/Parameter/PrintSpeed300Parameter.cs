using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Print speed of a 300 dpi printhead ("PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED"); the slower head has only the three lower speeds.
	/// </summary>
	public class PrintSpeed300Parameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "0", "1", "2" };
		private string[] _presentationValues = { "1.2", "1.6", "2" };

		public enum enumedValueList
		{
			PrintSpeed300_0, PrintSpeed300_1, PrintSpeed300_2
		}

		private int _defaultValue = 2;

		public PrintSpeed300Parameter() : base() { }
		public PrintSpeed300Parameter(int expression) : base(expression) { }
		public PrintSpeed300Parameter(string expression) : base(expression) { }

		#region EnumeratedParameterBase implementation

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

		#endregion

		#region ParameterBase implementation

		/// <summary>
		/// Index 2, the highest speed of this head.
		/// </summary>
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

		#endregion

		public static implicit operator string(PrintSpeed300Parameter parameter)
		{
			return parameter.ToString();
		}
	}
}
