/*
 * An integer parameter on IntegerParameterBase that keeps its default and bounds in instance
 * fields, each replaceable through its setter. At start the default equals the maximum, both 832,
 * and the minimum is 0.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class WidthParameter : IntegerParameterBase
	{
        private int minValue = 0;
        /// <summary>
        /// The default starts equal to maxValue, so lowering MaxValue alone leaves the default
        /// above the new maximum unless DefaultValue is also changed.
        /// </summary>
        private int defaultValue = 832;
        private int maxValue = 832;

		public WidthParameter()
		{
		}

        public WidthParameter(int expression)
            : base(expression)
		{
		}

        public WidthParameter(string expression)
            : base(expression)
		{
		}

		public override int DefaultValue
		{
            get { return defaultValue; }
            // The value is stored as given; keeping MinValue <= DefaultValue <= MaxValue is up to
            // the caller.
            set 
            { 
                defaultValue = value;
            }
		}

		public override int MinValue
		{
            get { return minValue; }
            set 
            { 
                minValue = value;
            }
		}

		public override int MaxValue
		{
            get { return maxValue; }
            set 
            { 
                maxValue = value;
            }
		}
		
		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static implicit operator string(WidthParameter parameter)
		{
			return parameter.ToString();
		}
	} //WidthParameter
}
