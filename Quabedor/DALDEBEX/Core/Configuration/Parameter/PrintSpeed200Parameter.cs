using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Print speed of a 203 dpi printhead ("PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED"). The printer receives the index as text, the user sees the speed in inches per second.
	/// </summary>
	public class PrintSpeed200Parameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "0", "1", "2", "3", "4" };
		private string[] _presentationValues = { "1.2", "1.6", "2", "3", "4" };

		public enum enumedValueList
		{
			PrintSpeed200_0, PrintSpeed200_1, PrintSpeed200_2, PrintSpeed200_3, PrintSpeed200_4
		}

		private int _defaultValue = 3;

		public PrintSpeed200Parameter() : base() { }
		public PrintSpeed200Parameter(int expression) : base(expression) { }
		public PrintSpeed200Parameter(string expression) : base(expression) { }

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
		/// Index 3, sent as "3".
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

		public static implicit operator string(PrintSpeed200Parameter parameter)
		{
			return parameter.ToString();
		}
	}
}
