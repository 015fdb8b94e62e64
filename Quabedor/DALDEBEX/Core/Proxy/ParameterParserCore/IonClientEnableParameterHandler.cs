/*
 * Matches IONC_ENABLE, exactly one space and a word value. The replacement writes that single
 * space back literally, giving the tag, a space and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class IonClientEnableParameterHandler : ParameterHandlerBase
	{
		public IonClientEnableParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>IONC_ENABLE)\x20(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return "${tag} " + PropertyValue; }
		}
	}
}
