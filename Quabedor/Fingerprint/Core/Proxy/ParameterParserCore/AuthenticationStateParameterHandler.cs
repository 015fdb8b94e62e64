/*
 * Captures STATE followed by one space and one or more word characters, then writes back "STATE "
 * plus the value. An empty value after STATE is not matched.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class AuthenticationStateParameterHandler:ParameterHandlerBase
	{
		public AuthenticationStateParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return @"(?<tag>STATE) (?<value>[\w]+)";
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
