/*
 * Matches "CLIP DEFAULT," plus one or more word characters and rewrites it as the tag, a comma and
 * PropertyValue. The value ends at the first non-word character.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class ClipDefaultParameterHandler : ParameterHandlerBase
	{
		public ClipDefaultParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>CLIP DEFAULT),(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
