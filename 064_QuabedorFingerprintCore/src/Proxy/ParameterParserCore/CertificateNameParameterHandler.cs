using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class CertificateNameParameterHandler:ParameterHandlerBase
	{
		public CertificateNameParameterHandler(IParameter parameter):base(parameter)
		{
		}

		public override string CaptureRegEx
		{
			get
			{
				// \s also matches line breaks, so the value can run onto following lines until
				// another character appears.
				return "(?<tag>CA_CERT) (?<value>[\\w\\s]*)";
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
