/*
 * Matches "MEDIA  ,HEAD CLOSE" (two spaces before the comma) and a value of word characters,
 * spaces and parentheses. It replaces the match with the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class HeadCloseParameterHandler : ParameterHandlerBase
	{
		public HeadCloseParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>MEDIA  ,HEAD CLOSE),(?<value>[\w\x20\(\)]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
