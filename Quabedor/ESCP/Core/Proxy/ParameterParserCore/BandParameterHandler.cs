/*
 * Replaces the digits after BD: in a {QST:TC: block with a space and PropertyValue; \d* also
 * matches when no digits follow.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class BandParameterHandler  : ParameterHandlerBase
    {
        public BandParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*BD:)(?<value>\\d*)";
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
