/*
 * Swaps the value after the WRT_COM keyword for PropertyValue, restoring the keyword through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SnmpWriteCommunityParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SnmpWriteCommunityParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is zero or more word characters, spaces, plus signs, dashes, percent
                // signs and apostrophes, and the capture runs until a character outside that set.
                return "(?<tag>WRT_COM) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
