/*
 * Swaps the text in the VOIDTEXT entry for PropertyValue, keeping the tag and its comma.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidVoidTextParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RfidVoidTextParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters and spaces, possibly none, so multi-word text
                // matches whole and an empty entry still matches.
                return "(?<tag>VOIDTEXT),(?<value>[\\w ]*)";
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
