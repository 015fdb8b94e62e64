/*
 * Matches one character after the last W: before the closing brace of a {QST:TC:...} block and
 * writes PropertyValue there.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class WpaWpa2MixedParameterHandler : ParameterHandlerBase
    {
        public WpaWpa2MixedParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>{QST:TC:[^}]*W:)(?<value>[0|4])"; }
        }

        public override string ReplaceRegEx
        {
            // The tag text stays, followed by a space.
            get { return "${tag} " + PropertyValue; }
        }
    }
}
