/*
 * Gives the pattern pair for the RFID field strength setting, an unsigned integer after
 * FIELDSTRENGTH.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class RfidFieldStrengthParameterHandler : ParameterHandlerBase
	{
		public RfidFieldStrengthParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The value is an unsigned integer after "FIELDSTRENGTH,".
			get { return @"(?<tag>FIELDSTRENGTH),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			// Only the matched tag and digits are rewritten, so "FIELDSTRENGTH,12" with
			// PropertyValue "20" becomes "FIELDSTRENGTH,20".
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
