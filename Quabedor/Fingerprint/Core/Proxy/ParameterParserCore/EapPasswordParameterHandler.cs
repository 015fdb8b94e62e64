using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class EapPasswordParameterHandler:ParameterHandlerBase
	{
		public EapPasswordParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				// The value runs to the end of its line, so a password with punctuation is captured whole.
				return "(?<tag>EAP_PASS) (?<value>[^\\r\\n]*)";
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
