/*
 * Matches "MEDIA,MEDIA SIZE,XSTART," with no spaces before the commas, unlike the other MEDIA
 * patterns, followed by digits. The match is replaced by the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class XstartParameterHandler : ParameterHandlerBase
	{
		public XstartParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>MEDIA,MEDIA SIZE,XSTART),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
