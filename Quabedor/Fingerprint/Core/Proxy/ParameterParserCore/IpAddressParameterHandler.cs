/*
 * Swaps the value of the NETWORK,IP ADDRESS entry for PropertyValue, keeping the tag and its comma
 * separator.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class IpAddressParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public IpAddressParameterHandler(IParameter parameter)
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
                // other character, such as a comma or a line break.
                return "(?<tag>NETWORK,IP ADDRESS),(?<value>[\\w\\.]+)";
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
