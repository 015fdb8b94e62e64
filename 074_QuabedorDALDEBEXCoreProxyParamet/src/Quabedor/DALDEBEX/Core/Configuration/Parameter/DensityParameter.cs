using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Print density ("MEDIA  ,DENSITY").
	/// </summary>
	public class DensityParameter : IntegerParameterBase
	{
		private int minValue = 0;
		private int defaultValue = 10;
		private int maxValue = 15;

		public DensityParameter()
		{
		}

		public DensityParameter(int expression)
			: base(expression)
		{
		}

		public DensityParameter(string expression)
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

		public static implicit operator string(DensityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
