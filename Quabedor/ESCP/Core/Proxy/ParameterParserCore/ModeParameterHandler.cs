/*
 * Replaces the character after T: in a {QST:TC: block with a space and PropertyValue; no
 * lookbehind checks what precedes T:.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class ModeParameterHandler  : ParameterHandlerBase
    {
        public ModeParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*T:)(?<value>[P|S])";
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
