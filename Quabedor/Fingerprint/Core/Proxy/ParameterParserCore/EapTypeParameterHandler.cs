/*
 * Captures EAP_TYPE and a value of word characters, plus signs, hyphens and spaces, so "EAP_TYPE
 * a-b c" yields "a-b c" and stops at the line end.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class EapTypeParameterHandler:ParameterHandlerBase
	{
				public EapTypeParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>EAP_TYPE) (?<value>[\\w\\+\\- ]*)";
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
