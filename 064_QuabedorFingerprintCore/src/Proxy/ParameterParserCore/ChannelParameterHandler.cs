namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ChannelParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public ChannelParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Captures digits only; an empty value is not matched.
                string pattern = "(?<tag>CHANNEL) (?<value>\\d+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and space and writes the new channel.
                string replaceStr = "${tag} " + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
