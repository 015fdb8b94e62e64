using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Unit of the label reference point ("MEDIA  ,POINT,TYPE").
	/// </summary>
	public class PointTypeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "DOTS", "MM" };

		public enum enumedValueList
		{
			PointType_DOTS, PointType_MM
		}

		private int _defaultValue = 0;

		public PointTypeParameter() : base() { }
		public PointTypeParameter(int expression) : base(expression) { }
		public PointTypeParameter(string expression) : base(expression) { }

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
		/// Index 0, "DOTS".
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

		public static implicit operator string(PointTypeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
