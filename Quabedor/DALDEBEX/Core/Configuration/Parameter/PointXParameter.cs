using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// X coordinate of the label reference point in dots ("MEDIA  ,POINT,X").
	/// </summary>
	public class PointXParameter : IntegerParameterBase
	{
		private int minValue = 0;
		private int defaultValue = 0;
		private int maxValue = 9999;

		public PointXParameter()
		{
		}

		public PointXParameter(int expression)
			: base(expression)
		{
		}

		public PointXParameter(string expression)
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

		public static implicit operator string(PointXParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
