/*
 * Matches "RFID", any number of ",MODE" segments, a comma and a possibly empty word value. The tag
 * group holds only "RFID", so the replacement writes "RFID," plus PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class RfidEnableParameterHandler : ParameterHandlerBase
	{
		public RfidEnableParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>RFID)(?:,MODE)*,(?<value>\w*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
