/*
 * Matches "PRINT DEFS  ,PRINT DEFS  ,SENSOR,LTS", keeping the double spaces verbatim, and a value
 * of word characters and spaces. Parentheses are not accepted. The match is rewritten as tag,
 * comma, PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class LabelTakenSensorParameterHandler : ParameterHandlerBase
	{
		public LabelTakenSensorParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>PRINT DEFS  ,PRINT DEFS  ,SENSOR,LTS),(?<value>[\w\x20]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
