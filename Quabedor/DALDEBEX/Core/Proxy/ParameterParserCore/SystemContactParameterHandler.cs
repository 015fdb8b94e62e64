/*
 * Matches "SYS_CONT=" and a value that may be empty, built from word characters, +, -, %,
 * apostrophes and spaces. The replacement appends PropertyValue directly after the "=".
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SystemContactParameterHandler : ParameterHandlerBase
	{
		public SystemContactParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>SYS_CONT=)(?<value>[\w\+\-\%'\x20]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
