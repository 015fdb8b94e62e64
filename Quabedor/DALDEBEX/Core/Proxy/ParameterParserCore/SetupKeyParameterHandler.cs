/*
 * Matches "SETUPKEY=" and one or more word characters. The tag carries the "=", so PropertyValue
 * is appended right after it.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class SetupKeyParameterHandler : ParameterHandlerBase
	{
		public SetupKeyParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>SETUPKEY=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
