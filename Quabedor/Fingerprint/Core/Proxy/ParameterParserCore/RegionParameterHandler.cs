/*
 * Swaps the value after the REGION keyword for PropertyValue, restoring the keyword through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RegionParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RegionParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value must be a word, a space and a word in parentheses, as in ABC (DEF),
                // and both parts are replaced together.
                return "(?<tag>REGION) (?<value>\\w+ \\(\\w+\\))";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag} " + this.PropertyValue;
            }
        }

        #endregion Properties
    }
}
