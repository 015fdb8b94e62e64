/*
 * Matches "TAGADJUST," and a signed number, where -* accepts any count of leading minus signs, so
 * "-12" and "12" both match. The match is replaced by tag, comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class RfidTagAdjustParameterHandler : ParameterHandlerBase
	{
		public RfidTagAdjustParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>TAGADJUST),(?<value>-*\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
