/*
 * Replaces the single digit after R: in a {QST:TC: block with a space and PropertyValue; any later
 * digits stay in place.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class RoamingParameterHandler  : ParameterHandlerBase
    {
        public RoamingParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*R:)(?<value>[\\d])";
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
