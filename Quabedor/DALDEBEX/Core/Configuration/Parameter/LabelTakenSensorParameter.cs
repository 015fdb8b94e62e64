using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Label taken sensor ("PRINT DEFS  ,PRINT DEFS  ,SENSOR,LTS").
	/// </summary>
	public class LabelTakenSensorParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "DISABLE", "ENABLE" };

		public enum enumedValueList
		{
			LabelTakenSensor_DISABLE, LabelTakenSensor_ENABLE
		}

		private int _defaultValue = 0;

		public LabelTakenSensorParameter() : base() { }
		public LabelTakenSensorParameter(int expression) : base(expression) { }
		public LabelTakenSensorParameter(string expression) : base(expression) { }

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

		public static implicit operator string(LabelTakenSensorParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
