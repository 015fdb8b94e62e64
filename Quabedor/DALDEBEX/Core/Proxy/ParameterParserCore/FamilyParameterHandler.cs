/*
 * Matches "FAMILY=" and the word after it. Because the tag already ends in "=", the replacement
 * appends PropertyValue directly, with no separator.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class FamilyParameterHandler : ParameterHandlerBase
	{
		public FamilyParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>FAMILY=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
