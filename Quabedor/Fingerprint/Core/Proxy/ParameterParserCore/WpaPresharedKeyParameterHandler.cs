/*
 * Swaps the value after the PSK keyword for PropertyValue, writing the keyword back through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WpaPresharedKeyParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public WpaPresharedKeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters, plus signs, dashes and spaces, zero or more, so
                // an empty key still matches and any other punctuation ends the capture.
                return @"(?<tag>PSK) (?<value>[\w\+\- ]*)";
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
