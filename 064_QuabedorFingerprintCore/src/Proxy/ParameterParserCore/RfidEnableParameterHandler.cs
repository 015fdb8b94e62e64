namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidEnableParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RfidEnableParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // allow mode to be not found as it is shown in the WW/CE versions, but not in the NA
                string pattern = "(?<tag>RFID)(?:,MODE)*,(?<value>\\w*)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Any ",MODE" parts that were matched are dropped from the rewritten text, since
                // only the tag and new value are written back.
                string replaceStr = "${tag}," + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
