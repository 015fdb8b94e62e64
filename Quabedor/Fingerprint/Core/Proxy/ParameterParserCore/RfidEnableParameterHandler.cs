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
                return "(?<tag>RFID)(?:,MODE)*,(?<value>\\w*)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Any ",MODE" parts that were matched are dropped from the rewritten text, since
                // only the tag and new value are written back.
                return "${tag}," + this.PropertyValue;
            }
        }

        #endregion Properties
    }
}
