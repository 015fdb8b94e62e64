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
                string pattern = "(?<tag>SSID) (?<value>[\\w\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\+\\-\\.\\s]*)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // The whole captured run is replaced; because the value allows any whitespace,
                // text after the name on following lines can be captured too.
                string replaceStr = "${tag} " + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
