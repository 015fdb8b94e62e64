/*
 * Replaces the one character after W: in a {QST:TC: block, drawn from the class [0|1], with a
 * space and PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class WepOnOffParameterHandler  : ParameterHandlerBase
    {
        public WepOnOffParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*W:)(?<value>[0|1])";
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
