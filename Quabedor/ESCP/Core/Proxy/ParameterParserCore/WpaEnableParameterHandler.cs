/*
 * Same scheme as the other W: handler: one character after W: in a {QST:TC:...} block is swapped
 * for PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class WpaEnableParameterHandler : ParameterHandlerBase
    {
        public WpaEnableParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>{QST:TC:[^}]*W:)(?<value>[0|2])"; }
        }

        public override string ReplaceRegEx
        {
            // The captured prefix is kept, and a space comes before the new value.
            get { return "${tag} " + PropertyValue; }
        }
    }
}
