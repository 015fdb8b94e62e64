/*
 * Swaps the value after the PS_NAME keyword for PropertyValue, and the keyword is written back
 * through ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class PrinterNameParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public PrinterNameParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // \x20 is a space, so multi-word names containing plus, dash, percent or
                // apostrophe are taken whole, and zero characters also match.
                return "(?<tag>PS_NAME) (?<value>[\\w\\+\\-\\%'\\x20]*)";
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
