/*
 * Captures EAP_USER and a value drawn from the listed characters; "+-@" inside the class is a
 * range, which also admits : ; = and ?.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class EapUserParameterHandler:ParameterHandlerBase
	{
				public EapUserParameterHandler(IParameter parameter):base(parameter)
		{

		}
		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>EAP_USER) (?<value>[a-zA-Z0-9.,_%+-@()&!#\\*\\$\\^\\'<>\\\\\\[\\]\\{\\}\\/]*)";
			}
		}
		public override string ReplaceRegEx
		{
			get
			{
				// A null value becomes empty, and each $ is doubled so the substitution writes it
				// literally instead of reading it as a group reference.
				return "${tag} " + ("" + PropertyValue).Replace("$", "$$");
			}
		}
	}

}
