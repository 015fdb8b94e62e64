namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ClientCertificateName.
	/// </summary>
	public class ClientCertificateNameParameterHandler : ParameterHandlerBase
	{
		public ClientCertificateNameParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{
			// Matches CC: anywhere, not only in a QST block. The value stays on the tag's own
			// line.
			get { return @"(?<tag>CC:)(?<value>[\w\. \t]*)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag} " + this.PropertyValue;} 
		}
	}
}
