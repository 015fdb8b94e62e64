/*
 * Matches "MEDIA  ,PRINT METHOD" (two spaces before the comma) with a value of word characters and
 * spaces. It rewrites the match as the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PaperTypeParameterHandler : ParameterHandlerBase
	{
		public PaperTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>MEDIA  ,PRINT METHOD),(?<value>[\w\x20]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
