/*
 * Gives the capture pattern and replacement string for the low diameter transfer setting, whose
 * value is an unsigned integer after its tag.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class LowDiameterParameterHandler : ParameterHandlerBase
	{
		public LowDiameterParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The tag has no spaces after MEDIA, unlike the other media tags.
			get { return @"(?<tag>MEDIA,PAPER TYPE,TRANSFER,LOW DIAMETER),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			// Only the tag and the matched digits are replaced, and text after the digits stays as
			// it was.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
