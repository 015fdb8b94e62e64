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
			// Matches the same line as the last-network-type handler, so both read the first match of
			// that line.
			get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+[ \t]*\d*\.*\d*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
