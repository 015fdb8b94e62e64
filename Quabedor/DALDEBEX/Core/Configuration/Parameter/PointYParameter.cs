using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Y coordinate of the label reference point in dots ("MEDIA  ,POINT,Y").
	/// </summary>
	public class PointYParameter : IntegerParameterBase
	{
		private int minValue = 0;
		private int defaultValue = 0;
		private int maxValue = 9999;

		public PointYParameter()
		{
		}

		public PointYParameter(int expression)
			: base(expression)
		{
		}

		public PointYParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get { return defaultValue; }
			set { defaultValue = value; }
		}

		public override int MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

		public override int MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		public static implicit operator string(PointYParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
