/*
 * Uses the same NA: capture and replacement as AuthenticationParameterHandler: the word after NA:
 * in a {QST:TC: block becomes a space plus PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class AuthenticationWithoutAutoParameterHandler : ParameterHandlerBase
    {
        public AuthenticationWithoutAutoParameterHandler(IParameter parameter) : base(parameter) { }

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
