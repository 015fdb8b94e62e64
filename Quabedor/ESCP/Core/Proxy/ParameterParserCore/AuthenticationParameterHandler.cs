/*
 * Replaces the word after NA: in a {QST:TC: block with a space and PropertyValue; [^}]* keeps the
 * match inside one brace block.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class AuthenticationParameterHandler : ParameterHandlerBase
    {
        public AuthenticationParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
                return "(?<tag>{QST:TC:[^}]*NA:)(?<value>\\w+)";
			}
		}

		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + PropertyValue;
			}
		}
	}
}
