using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Cutter ("PRINT DEFS  ,PRINT DEFS  ,CUTTER").
	/// </summary>
	public class CutterParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "DISABLE", "ENABLE" };

		public enum enumedValueList
		{
			Cutter_DISABLE, Cutter_ENABLE
		}

		private int _defaultValue = 0;

		public CutterParameter() : base() { }
		public CutterParameter(int expression) : base(expression) { }
		public CutterParameter(string expression) : base(expression) { }

		#region EnumeratedParameterBase implementation

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		#endregion

		#region ParameterBase implementation

		/// <summary>
		/// Index 0, "DISABLE".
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

		public static implicit operator string(CutterParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
