/*
 * Captures TTLS_USER with the same character class as EAP_USER, where "+-@" is a range that also
 * admits : ; = and ?. When writing back, a null value becomes empty and each $ is doubled so it
 * stays literal.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class OuterNameParameterHandler:ParameterHandlerBase
	{
		public OuterNameParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>TTLS_USER) (?<value>[a-zA-Z0-9.,_%+-@()&!#\\*\\$\\^\\'<>\\\\\\[\\]\\{\\}\\/]*)";
			}
		}
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + ("" + PropertyValue).Replace("$", "$$");
			}
		}
	}
}
