using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Print density ("MEDIA  ,DENSITY"). The media dialog shows it in a drop-down list, which
	/// takes its items from an enumerated parameter's values.
	/// </summary>
	public class DensityParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };

		public enum enumedValueList
		{
			Density_0, Density_1, Density_2, Density_3, Density_4, Density_5, Density_6, Density_7,
			Density_8, Density_9, Density_10, Density_11, Density_12, Density_13, Density_14, Density_15
		}

		private int _defaultValue = 10;

		public DensityParameter() : base() { }
		public DensityParameter(int expression) : base(expression) { }
		public DensityParameter(string expression) : base(expression) { }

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
		/// Index 10, "10".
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

		public static implicit operator string(DensityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
