/*
 * Matches "MEDIA  ,POINT,X," and its digits, and writes back the tag, a comma and PropertyValue. A
 * non-digit PropertyValue would no longer match this pattern afterwards.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PointXParameterHandler : ParameterHandlerBase
	{
		public PointXParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>MEDIA  ,POINT,X),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
