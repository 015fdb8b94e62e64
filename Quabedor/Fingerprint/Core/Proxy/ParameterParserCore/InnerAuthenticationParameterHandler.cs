/*
 * Captures INNER_AUTH followed by one space and at least one word character or slash, such as
 * "a/b", then writes back "INNER_AUTH " plus the value.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class InnerAuthenticationParameterHandler:ParameterHandlerBase
	{
		public InnerAuthenticationParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>INNER_AUTH) (?<value>[\\w/]+)";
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
