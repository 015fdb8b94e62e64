/*
 * Swaps the comma-separated value of the NETWORK,DEFAULT ROUTER entry for PropertyValue, writing
 * the tag and the comma back.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DefaultRouterParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public DefaultRouterParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters and dots, at least one, and ends at the first
                // other character.
                return @"(?<tag>NETWORK,DEFAULT ROUTER),(?<value>[\w\.]+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}," + this.PropertyValue;
            }
        }

        #endregion Properties
    }
}
