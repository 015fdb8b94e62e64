/*
 * Matches "PS_NAME=" and a possibly empty value of word characters, +, -, %, apostrophes and
 * spaces. The replacement appends PropertyValue directly after the tag's "=".
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PrinterNameParameterHandler : ParameterHandlerBase
	{
		public PrinterNameParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>PS_NAME=)(?<value>[\w\+\-\%'\x20]*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
