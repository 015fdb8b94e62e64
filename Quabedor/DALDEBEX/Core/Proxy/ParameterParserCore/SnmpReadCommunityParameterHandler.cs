/*
 * Matches "READ_COM=" and a possibly empty value of word characters, +, -, %, apostrophes and
 * spaces. The replacement places PropertyValue straight after the "=" in the tag.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SnmpReadCommunityParameterHandler : ParameterHandlerBase
	{
		public SnmpReadCommunityParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>READ_COM=)(?<value>[\w\+\-\%'\x20]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
