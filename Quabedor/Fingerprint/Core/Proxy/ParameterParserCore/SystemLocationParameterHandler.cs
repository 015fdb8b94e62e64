/*
 * Swaps the value after the SYS_LOC keyword for PropertyValue, and ${tag} writes the keyword back.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SystemLocationParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SystemLocationParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters, spaces, plus, dash, percent and apostrophe,
                // zero or more, and a comma or a line break ends the capture.
                return "(?<tag>SYS_LOC) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
