/*
 * Matches "PRINT DEFS  ,PRINT DEFS  ,PRINT DIRECTION", with its double spaces verbatim, and a
 * value of word characters and spaces. The replacement writes the tag, a comma and PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PrintDirectionParameterHandler : ParameterHandlerBase
	{
		public PrintDirectionParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>PRINT DEFS  ,PRINT DEFS  ,PRINT DIRECTION),(?<value>[\w\x20]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
