namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WlanActiveParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public WlanActiveParameterHandler(IParameter parameter)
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
                string pattern = "(?<tag>ACTIVE) (?<value>\\d+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and space and writes the new value.
                string replaceStr = "${tag} " + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
