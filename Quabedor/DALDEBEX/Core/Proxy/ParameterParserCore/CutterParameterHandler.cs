/*
 * Matches "PRINT DEFS  ,PRINT DEFS  ,CUTTER" and a value of word characters, spaces and
 * parentheses. The two spaces before each comma must appear verbatim. The match becomes the tag, a
 * comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class CutterParameterHandler : ParameterHandlerBase
	{
		public CutterParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>PRINT DEFS  ,PRINT DEFS  ,CUTTER),(?<value>[\w\x20\(\)]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
