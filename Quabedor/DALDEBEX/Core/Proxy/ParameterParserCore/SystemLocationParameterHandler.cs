/*
 * Matches "SYS_LOC=" and a possibly empty value of word characters, +, -, %, apostrophes and
 * spaces. Since the tag ends in "=", PropertyValue follows it with no separator.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SystemLocationParameterHandler : ParameterHandlerBase
	{
		public SystemLocationParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>SYS_LOC=)(?<value>[\w\+\-\%'\x20]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
