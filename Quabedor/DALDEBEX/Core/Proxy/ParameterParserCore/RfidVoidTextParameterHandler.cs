/*
 * Matches "VOIDTEXT," and a possibly empty run of word characters and spaces, so a blank text
 * still matches. It rewrites the match as the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class RfidVoidTextParameterHandler : ParameterHandlerBase
	{
		public RfidVoidTextParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>VOIDTEXT),(?<value>[\w ]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
