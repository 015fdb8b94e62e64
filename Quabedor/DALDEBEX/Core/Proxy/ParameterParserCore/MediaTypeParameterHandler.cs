using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class MediaTypeParameterHandler : ParameterHandlerBase
	{
		public MediaTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The value may contain "/" to allow slash-separated media types, and spaces and
			// parentheses as the media type values do ("LABEL (w GAPS)").
			get { return @"(?<tag>MEDIA  ,MEDIA TYPE),(?<value>[\w\x20\(\)/]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
