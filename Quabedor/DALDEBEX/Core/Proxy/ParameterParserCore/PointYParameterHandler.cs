/*
 * Holds the regex pair for the Y coordinate of the media point, reading a digits-only value and
 * writing PropertyValue in its place.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PointYParameterHandler : ParameterHandlerBase
	{
		public PointYParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// Y coordinate is digits only; "MEDIA  ,POINT,Y,120" captures "120".
			get { return @"(?<tag>MEDIA  ,POINT,Y),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			// The replacement keeps the tag as matched and puts a comma before the new number.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
