/*
 * Swaps the single word after the FAMILY keyword for PropertyValue, with ${tag} restoring the
 * keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class FamilyParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public FamilyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value needs one or more word characters, so the capture stops at the first
                // space and any later words stay after the replacement.
                return "(?<tag>FAMILY) (?<value>\\w+)";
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
