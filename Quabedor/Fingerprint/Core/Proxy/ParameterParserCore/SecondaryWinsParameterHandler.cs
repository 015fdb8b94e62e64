/*
 * Swaps the value after the WINS_ADDR2 keyword for PropertyValue, and ${tag} writes the keyword
 * back.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SecondaryWinsParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SecondaryWinsParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value takes word characters and dots, zero or more, so WINS_ADDR2 with only
                // a trailing space still matches with an empty value.
                return @"(?<tag>WINS_ADDR2) (?<value>[\w\.]*)";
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
