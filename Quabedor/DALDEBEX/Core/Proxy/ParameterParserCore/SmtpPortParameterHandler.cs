/*
 * Matches SMTP_PORT, one space and digits, and writes the tag, a space and PropertyValue. A
 * non-numeric port does not match.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SmtpPortParameterHandler : ParameterHandlerBase
	{
		public SmtpPortParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>SMTP_PORT)\x20(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
