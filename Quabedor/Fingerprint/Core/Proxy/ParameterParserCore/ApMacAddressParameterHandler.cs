/*
 * Swaps the value after the AP_MAC keyword for PropertyValue, keeping the keyword through the
 * ${tag} substitution.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ApMacAddressParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public ApMacAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters and colons, at least one, and the capture stops
                // at the first space or other character.
                return "(?<tag>AP_MAC) (?<value>[\\w\\:]+)";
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
