using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// What the printer does with the media at power up ("MEDIA  ,POWER UP").
	/// </summary>
	public class PowerUpParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "NO MOTION", "FEED", "CALIBRATE" };

		public enum enumedValueList
		{
			PowerUp_NO_MOTION, PowerUp_FEED, PowerUp_CALIBRATE
		}

		private int _defaultValue = 0;

		public PowerUpParameter() : base() { }
		public PowerUpParameter(int expression) : base(expression) { }
		public PowerUpParameter(string expression) : base(expression) { }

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
		/// Index 0, "NO MOTION".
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

		public static implicit operator string(PowerUpParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
