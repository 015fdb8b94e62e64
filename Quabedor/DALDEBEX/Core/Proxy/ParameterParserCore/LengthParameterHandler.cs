/*
 * Matches "MEDIA  ,MEDIA SIZE,LENGTH," followed by digits only, so a non-numeric value does not
 * match. The replacement writes the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class LengthParameterHandler : ParameterHandlerBase
	{
		public LengthParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>MEDIA  ,MEDIA SIZE,LENGTH),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
