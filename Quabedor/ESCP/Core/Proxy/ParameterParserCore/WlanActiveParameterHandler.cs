/*
 * Matches ACTIVE, a space and digits, and replaces the digits with PropertyValue, so ACTIVE 0 with
 * value 1 becomes ACTIVE 1.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class WlanActiveParameterHandler  : ParameterHandlerBase
    {
        public WlanActiveParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>ACTIVE) (?<value>\\d+)";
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
