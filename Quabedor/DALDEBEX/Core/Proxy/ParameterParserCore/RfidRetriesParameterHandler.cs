/*
 * Matches "RETRIES," followed by one or more digits and rewrites it as the tag, a comma and
 * PropertyValue. A non-numeric value after the comma does not match.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class RfidRetriesParameterHandler : ParameterHandlerBase
	{
		public RfidRetriesParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>RETRIES),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
