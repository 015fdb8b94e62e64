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
                return "(?<tag>SSID) (?<value>[\\w\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\+\\-\\. \\t]*)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // The whole captured run is replaced; the value allows spaces and tabs only,
                // so the capture ends at the end of the line.
                return "${tag} " + ("" + this.PropertyValue).Replace("$", "$$");
            }
        }

        #endregion Properties
    }
}
