namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SpeedParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SpeedParameterHandler(IParameter parameter)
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
                string pattern = "(?<tag>SPEED) (?<value>\\d+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and space and writes the new speed.
                string replaceStr = "${tag} " + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
