/*
 * Swaps the number after the CHANNEL keyword for PropertyValue, and ${tag} writes the captured
 * keyword back unchanged.
 */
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
                // The value is digits only, at least one: CHANNEL 11 captures 11, while a keyword
                // with no digits after its space does not match at all.
                return "(?<tag>CHANNEL) (?<value>\\d+)";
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
