/*
 * Finds the ALERT_SND tag, one space and an address made of word characters, dots and @, which may
 * be empty. It rewrites the match as the tag, a space and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class AlertMailFromAddressParameterHandler : ParameterHandlerBase
	{
		public AlertMailFromAddressParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>ALERT_SND)\x20(?<value>[\w\.@]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
