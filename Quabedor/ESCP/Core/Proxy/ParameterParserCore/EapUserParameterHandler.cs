/*
 * Captures the U: value in a "{QST:TC:" block only when ";PW:" directly follows it, so a user
 * field without a password field after it does not match.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for EapUserParameterHandler.
	/// </summary>
	public class EapUserParameterHandler : ParameterHandlerBase
	{
		public EapUserParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*U:)(?<value>[a-zA-Z0-9.,_%+-@()&!#\*\$\^\'<>\\\[\]\{\}\/]*)(?=;PW:)";} }

        public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue; } }

	}
}
