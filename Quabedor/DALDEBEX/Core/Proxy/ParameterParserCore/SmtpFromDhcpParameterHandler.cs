/*
 * Matches SMTP_INP, one space and a word value, and writes back the tag, a single space and
 * PropertyValue. An empty value does not match.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SmtpFromDhcpParameterHandler : ParameterHandlerBase
	{
		public SmtpFromDhcpParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>SMTP_INP)\x20(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
