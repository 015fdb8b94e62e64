/*
 * Reads and rewrites the ACTIVE value after a "# STATE" line. The lookbehind needs "# STATE", more
 * text on that same line, and one whitespace character right before ACTIVE.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class A8021xActiveParameterHandler:ParameterHandlerBase
	{
		public A8021xActiveParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return @"(?<=# STATE.+\s)(?<tag>ACTIVE) (?<value>\w*)";
			}
		}
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + PropertyValue;
			}
		}
	}
}
