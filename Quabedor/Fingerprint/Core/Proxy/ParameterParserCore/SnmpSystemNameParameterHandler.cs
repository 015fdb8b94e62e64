/*
 * Swaps the value after the SYS_NAME keyword for PropertyValue, and ${tag} restores the keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SnmpSystemNameParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SnmpSystemNameParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters, space, plus, dash, percent and apostrophe,
                // possibly none, and ends at any other character.
                return "(?<tag>SYS_NAME) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
