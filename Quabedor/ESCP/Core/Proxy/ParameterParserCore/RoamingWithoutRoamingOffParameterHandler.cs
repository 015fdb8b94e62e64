/*
 * Shares the capture and replacement of RoamingParameterHandler: one digit after R: in a {QST:TC:
 * block becomes a space followed by PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class RoamingWithoutRoamingOffParameterHandler : ParameterHandlerBase
    {
        public RoamingWithoutRoamingOffParameterHandler(IParameter parameter) : base(parameter) { }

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
