/*
 * Swaps the number after the ACTIVE keyword for PropertyValue, writing the keyword back through
 * ${tag}.
 */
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
                // The value is digits only, at least one. No boundary comes before the keyword, so
                // text such as XACTIVE 2 also matches.
                return "(?<tag>ACTIVE) (?<value>\\d+)";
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
