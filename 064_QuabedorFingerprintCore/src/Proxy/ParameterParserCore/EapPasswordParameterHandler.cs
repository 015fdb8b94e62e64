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
				// Same character set as EAP_TYPE; any other punctuation ends the value there.
				return "(?<tag>EAP_PASS) (?<value>[\\w\\+\\- ]*)";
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
