/*
 * Reads the CA: value in a "{QST:TC:" block lazily, so "CA:Root CA V:1" yields "Root CA", stopping
 * before the next "key:" or punctuation.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for CAName.
	/// </summary>
	public class CertificateNameParameterHandler : ParameterHandlerBase
	{
		public CertificateNameParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*CA:)(?<value>[\w\s]*?)(?=\s+\w+:|[^\w\s]|$)";} }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
