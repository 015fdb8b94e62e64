/*
 * Swaps the PK: value in a {QST:TC:...} block for PropertyValue, keeping the text through PK: as
 * the tag.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class WpaPresharedKeyParameterHandler : ParameterHandlerBase
    {
        public WpaPresharedKeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value may be empty and spans word characters, plus, minus and spaces.
            get { return "(?<tag>{QST:TC:[^}]*PK:)(?<value>[\\w\\+\\- ]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
