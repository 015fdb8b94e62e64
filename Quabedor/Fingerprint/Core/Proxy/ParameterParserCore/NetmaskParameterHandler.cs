/*
 * Swaps the value of the NETWORK,NETMASK entry for PropertyValue, and ${tag} with the literal
 * comma restores the entry's prefix.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class NetmaskParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public NetmaskParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters and dots, one or more, and the capture ends at
                // the first other character.
                return @"(?<tag>NETWORK,NETMASK),(?<value>[\w\.]+)";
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
