/*
 * Swaps the word after the HPJETADMIN keyword for PropertyValue, keeping the keyword through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class HpJetAdminParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public HpJetAdminParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // At least one word character is required, so with only a space after the keyword
                // the pattern finds no match.
                return "(?<tag>HPJETADMIN) (?<value>\\w+)";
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
