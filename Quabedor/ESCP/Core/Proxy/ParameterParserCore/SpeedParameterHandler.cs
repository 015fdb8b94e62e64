/*
 * Replaces the digits after Z: in a {QST:TC: block with a space and PropertyValue, so Z:11 with
 * value 54 becomes Z: 54.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class SpeedParameterHandler  : ParameterHandlerBase
    {
        public SpeedParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*Z:)(?<value>\\d+)";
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
