/*
 * Defines the regex pair for the cut position setting: one pattern finds its numeric value, the
 * other writes a new value in its place.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class CutPositionParameterHandler : ParameterHandlerBase
	{
		public CutPositionParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// Only digits are captured; a signed or decimal position would not match.
			get { return @"(?<tag>PRINT DEFS  ,PRINT DEFS  ,CUT POSITION),(?<value>\d+)"; }
		}

		override public string ReplaceRegEx
		{
			// ${tag} puts the matched tag back, so a match of "...CUT POSITION,15" is replaced by
			// the tag, a comma and PropertyValue.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
