/*
 * Finds the one-character W: field inside a {QST:TC:...} block and replaces it with PropertyValue,
 * keeping the captured prefix.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class Wpa2EnableParameterHandler : ParameterHandlerBase
    {
        public Wpa2EnableParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // [^}]* keeps the match inside one brace block; being greedy, it settles on the last
            // W: there.
            get { return "(?<tag>{QST:TC:[^}]*W:)(?<value>[0|3])"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
