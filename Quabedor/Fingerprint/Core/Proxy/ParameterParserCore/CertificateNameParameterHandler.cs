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
				// Only spaces and tabs are matched as whitespace, so the value stays on its own
				// line.
				return "(?<tag>CA_CERT) (?<value>[\\w \\t]*)";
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
