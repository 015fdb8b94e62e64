/*
 * Swaps the value after the SYS_CONT keyword for PropertyValue, keeping the keyword through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SystemContactParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SystemContactParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Multi-word values match because \x20 is a space, and an empty value also matches
                // because the character class is starred.
                return "(?<tag>SYS_CONT) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
