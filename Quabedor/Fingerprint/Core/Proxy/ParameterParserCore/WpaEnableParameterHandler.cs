/*
 * Swaps the word after the WPA keyword for PropertyValue, and ${tag} restores the keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WpaEnableParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public WpaEnableParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The pattern is unanchored, so any keyword ending in WPA followed by a space also
                // matches. The value is one or more word characters.
                return "(?<tag>WPA) (?<value>\\w+)";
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
