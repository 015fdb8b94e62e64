/*
 * Swaps the word after the SETUPKEY keyword for PropertyValue, writing the keyword back through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SetupKeyParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SetupKeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is one or more word characters and ends at the first space or
                // punctuation mark, which stays after the replacement.
                return "(?<tag>SETUPKEY) (?<value>\\w+)";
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
