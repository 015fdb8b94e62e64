using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Distance in dots from the print line to the tear bar ("FEEDADJ  ,TEAR BAR OFFSET"). The option set takes the default from the installed printhead.
	/// </summary>
	public class TearBarOffsetParameter : IntegerParameterBase
	{
		private int minValue = 0;
		private int defaultValue = 106;
		private int maxValue = 999;

		public TearBarOffsetParameter()
		{
		}

		public TearBarOffsetParameter(int expression)
			: base(expression)
		{
		}

		public TearBarOffsetParameter(string expression)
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

		public static implicit operator string(TearBarOffsetParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
