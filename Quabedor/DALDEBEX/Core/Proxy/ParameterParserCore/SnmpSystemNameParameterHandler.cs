/*
 * Matches "SYS_NAME=" and a value that may be empty, made of word characters, +, -, %, apostrophes
 * and spaces. PropertyValue is written immediately after the tag's "=".
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SnmpSystemNameParameterHandler : ParameterHandlerBase
	{
		public SnmpSystemNameParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>SYS_NAME=)(?<value>[\w\+\-\%'\x20]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
