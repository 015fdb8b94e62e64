namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WpaPresharedKeyParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public WpaPresharedKeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The key may be empty and may contain spaces, plus and minus; other characters
                // end the match.
                string pattern = @"(?<tag>PSK) (?<value>[\w\+\- ]*)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Replaces the whole captured key, spaces included, with the new value.
                string replaceStr = "${tag} " + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
