/*
 * Replaces the digits after L: in a {QST:TC: block with a space and PropertyValue; an L: with no
 * digits after it does not match.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class SignalStrengthParameterHandler  : ParameterHandlerBase
    {
        public SignalStrengthParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*L:)(?<value>\\d+)";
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
