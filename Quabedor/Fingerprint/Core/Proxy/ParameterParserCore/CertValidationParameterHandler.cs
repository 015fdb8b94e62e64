/*
 * Captures VALIDATE followed by one space and word characters, which may be none, then writes back
 * "VALIDATE " plus the value.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class CertValidationParameterHandler:ParameterHandlerBase
	{
		public CertValidationParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>VALIDATE) (?<value>\\w*)";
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
