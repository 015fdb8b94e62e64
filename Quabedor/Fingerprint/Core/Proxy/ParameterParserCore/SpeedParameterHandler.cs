/*
 * Swaps the number after the SPEED keyword for PropertyValue, and the keyword is written back
 * through ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SpeedParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SpeedParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is digits only, at least one, so any text after the digits is outside
                // the match and stays.
                return "(?<tag>SPEED) (?<value>\\d+)";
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
