/*
 * Matches "NETWORK,NETWORK TYPE," then a word, optional whitespace and digits around dots, so
 * "ETHERNET 2.0" is taken whole. The \s can also span a line break. The match is replaced by tag,
 * comma, PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class LastNetworkTypeParameterHandler : ParameterHandlerBase
	{
		public LastNetworkTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>NETWORK,NETWORK TYPE),(?<value>\w+\s*\d*\.*\d*)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
