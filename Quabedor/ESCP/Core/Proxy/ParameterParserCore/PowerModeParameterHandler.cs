/*
 * Replaces the single digit after P2: in a {QST:TC: block with a space and PropertyValue; only one
 * digit is consumed, so P2:12 keeps its trailing 2.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class PowerModeParameterHandler  : ParameterHandlerBase
    {
        public PowerModeParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*P2:)(?<value>[\\d])";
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
