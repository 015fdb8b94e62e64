/*
 * Matches "MEDIA  ,DENSITY", with its two spaces before the comma, then a value of word
 * characters, spaces and parentheses. The replacement writes the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class DensityParameterHandler : ParameterHandlerBase
	{
		public DensityParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get {return @"(?<tag>MEDIA  ,DENSITY),(?<value>[\w\x20\(\)]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
