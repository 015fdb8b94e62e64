/*
 * Matches SMTP_ADDR, one space and at least one word character or dot, and writes back the tag, a
 * space and PropertyValue. Unlike the alert addresses, @ is not accepted in the value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SmtpAddressParameterHandler : ParameterHandlerBase
	{
		public SmtpAddressParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>SMTP_ADDR)\x20(?<value>[\w\.]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
