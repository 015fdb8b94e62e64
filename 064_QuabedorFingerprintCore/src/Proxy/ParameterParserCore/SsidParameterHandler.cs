namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SsidParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SsidParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Since this wizard is not refreshing the device results to the properties behind the scenes, use ' *' instead of ' {0,}' to allow an empty name and avoid an infinite loop
                string pattern = "(?<tag>SSID) (?<value>[\\w\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\+\\-\\. \\t]*)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // The whole captured run is replaced; the value allows spaces and tabs only,
                // so the capture ends at the end of the line.
                string replaceStr = "${tag} " + ("" + this.PropertyValue).Replace("$", "$$");
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
