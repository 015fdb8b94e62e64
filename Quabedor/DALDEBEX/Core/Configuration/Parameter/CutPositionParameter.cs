using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Cut position in dots ("PRINT DEFS  ,PRINT DEFS  ,CUT POSITION").
	/// </summary>
	public class CutPositionParameter : IntegerParameterBase
	{
		private int minValue = 0;
		private int defaultValue = 0;
		private int maxValue = 999;

		public CutPositionParameter()
		{
		}

		public CutPositionParameter(int expression)
			: base(expression)
		{
		}

		public CutPositionParameter(string expression)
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

		public static implicit operator string(CutPositionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
