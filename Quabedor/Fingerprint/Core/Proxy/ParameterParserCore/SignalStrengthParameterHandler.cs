/*
 * Swaps the number after the SIGNAL keyword for PropertyValue, keeping the keyword through ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SignalStrengthParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SignalStrengthParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is digits only, at least one: SIGNAL 70 captures 70, while a non-digit
                // first character gives no match.
                return "(?<tag>SIGNAL) (?<value>\\d+)";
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
