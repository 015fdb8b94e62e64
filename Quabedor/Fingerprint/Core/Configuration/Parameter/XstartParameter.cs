/*
 * An integer parameter on IntegerParameterBase with a settable default and bounds held per
 * instance. It starts at 0 within 0 to 832, the same upper bound that WidthParameter starts with.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class XstartParameter : IntegerParameterBase
	{
        private int defaultValue = 0;
        private int minValue = 0;
        /// <summary>
        /// The two classes do not share this bound, so changing WidthParameter's maximum does not
        /// change this one.
        /// </summary>
        private int maxValue = 832;

		public XstartParameter()
		{
		}

        public XstartParameter(int expression)
            : base(expression)
		{
		}

        public XstartParameter(string expression)
            : base(expression)
		{
		}

		public override int DefaultValue
		{
            get { return defaultValue; }
            // The setters store their values unchecked, so the caller must keep the default within
            // the bounds.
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

		public static implicit operator string(XstartParameter parameter)
		{
			return parameter.ToString();
		}
	} //XstartParameter
}
