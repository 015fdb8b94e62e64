/*
 * Applies the same scheme to ALERT_REC. The capture takes a possibly empty address of word
 * characters, dots and @ after one space, and the replacement writes the tag, a space and
 * PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class AlertMailToAddressParameterHandler : ParameterHandlerBase
	{
		public AlertMailToAddressParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>ALERT_REC)\x20(?<value>[\w\.@]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
