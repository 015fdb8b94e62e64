/*
 * Swaps the value after the READ_COM keyword for PropertyValue, writing the keyword back through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SnmpReadCommunityParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SnmpReadCommunityParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value allows spaces (\x20), plus, dash, percent and apostrophe, and may have
                // zero characters, so an empty or multi-word value still matches.
                return "(?<tag>READ_COM) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
