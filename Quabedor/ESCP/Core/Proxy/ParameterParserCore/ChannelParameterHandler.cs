/*
 * Replaces the digits after C: in a {QST:TC: block, so C:6 with PropertyValue 11 becomes C: 11.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class ChannelParameterHandler  : ParameterHandlerBase
    {
        public ChannelParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*C:)(?<value>\\d+)";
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
