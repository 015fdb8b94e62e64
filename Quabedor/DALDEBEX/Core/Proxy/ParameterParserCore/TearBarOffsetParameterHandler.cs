/*
 * Matches "FEEDADJ  ,TEAR BAR OFFSET" (two spaces before the first comma) followed by digits only.
 * It rewrites the match as the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class TearBarOffsetParameterHandler : ParameterHandlerBase
	{
		public TearBarOffsetParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>FEEDADJ  ,TEAR BAR OFFSET),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
