/*
 * Swaps the value of the NETWORK,MAC ADDRESS entry for PropertyValue, writing the tag and the
 * comma back first.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class MacAddressHexParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public MacAddressHexParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is word characters only, so a value without separators is taken whole,
                // but a colon or a dash ends the capture.
                return @"(?<tag>NETWORK,MAC ADDRESS),(?<value>\w+)";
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
