/*
 * Supplies the pattern pair used to find and rewrite the media point type, a worded value that may
 * contain spaces and parentheses.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PointTypeParameterHandler : ParameterHandlerBase
	{
		public PointTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The value class allows spaces and parentheses but not commas.
			get { return @"(?<tag>MEDIA  ,POINT,TYPE),(?<value>[\w\x20\(\)]+)"; }
		}

		override public string ReplaceRegEx
		{
			// The capture pattern stops at a comma, so a PropertyValue containing one would be
			// read back only up to it.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
