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
			// Matches CC: anywhere, not only in a QST block. \s lets the value run onto later
			// lines.
			get { return @"(?<tag>CC:)(?<value>[\w\.\s]*)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag} " + this.PropertyValue;} 
		}
	}
}
