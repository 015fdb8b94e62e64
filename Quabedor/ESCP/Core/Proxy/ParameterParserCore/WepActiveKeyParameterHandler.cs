/*
 * Replaces the one digit after K: in a {QST:TC: block with a space and PropertyValue; numbered K1:
 * style fields do not match.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class WepActiveKeyParameterHandler  : ParameterHandlerBase
    {
        public WepActiveKeyParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*K:)(?<value>\\d)";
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
