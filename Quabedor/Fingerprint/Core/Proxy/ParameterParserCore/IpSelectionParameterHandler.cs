/*
 * Swaps the value of the NETWORK,IP SELECTION entry for PropertyValue, and the tag is written back
 * with a comma.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class IpSelectionParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public IpSelectionParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Plus signs are allowed alongside word characters, so a value such as A+B is
                // captured whole instead of stopping at the plus.
                return @"(?<tag>NETWORK,IP SELECTION),(?<value>[\w\+]+)";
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
