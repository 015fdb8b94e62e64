using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class NetworkTypeParameterHandler : ParameterHandlerBase
	{
		public NetworkTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			// Same pattern as the last-network-type handler, so both read the first match of the
			// same line.
			get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+\s*\d*\.*\d*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
