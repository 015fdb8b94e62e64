namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidTagAdjustParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RfidTagAdjustParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

		public override string CaptureRegEx
		{
			get
			{
                // A leading run of minus signs is allowed, so both positive and negative
                // adjustments match.
                string pattern = "(?<tag>TAGADJUST),(?<value>-*\\d+)";
                return pattern;
			}
		}

		public override string ReplaceRegEx
		{
			get
			{
                // The captured minus signs are replaced together with the digits.
                string replaceStr = "${tag}," + this.PropertyValue;
                return replaceStr;
			}
		}

        #endregion Properties
    }
}
