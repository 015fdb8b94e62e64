/*
 * Provides the pattern pair for the media width setting, capturing its digits and rewriting them
 * with PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class WidthParameterHandler : ParameterHandlerBase
	{
		public WidthParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// Width is digits only; the two spaces after MEDIA are required.
			get { return @"(?<tag>MEDIA  ,MEDIA SIZE,WIDTH),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			// Text after the matched digits is left in place, because only the tag, the comma and
			// the number form the match.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
