/*
 * Swaps the number in the MEDIA,MEDIA SIZE,XSTART entry for PropertyValue, keeping the three-part
 * tag and its comma.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class XstartParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public XstartParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is digits only, at least one, so MEDIA,MEDIA SIZE,XSTART,25 captures
                // 25 and a leading minus sign gives no match.
                return "(?<tag>MEDIA,MEDIA SIZE,XSTART),(?<value>\\d+)";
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
