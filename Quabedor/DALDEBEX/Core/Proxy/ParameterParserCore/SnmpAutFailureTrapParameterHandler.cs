/*
 * Matches "SNMP_AUT=" and one or more word characters. Since the tag ends in "=", PropertyValue
 * follows it directly in the replacement.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SnmpAutFailureTrapParameterHandler : ParameterHandlerBase
	{
		public SnmpAutFailureTrapParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>SNMP_AUT=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
