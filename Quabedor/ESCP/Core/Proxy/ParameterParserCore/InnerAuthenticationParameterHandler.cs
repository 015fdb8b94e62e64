/*
 * Reads the IA: value in a "{QST:TC:" block as word characters and '/', so "IA:A/B" yields "A/B";
 * inject writes the tag, a space and the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for InnerAuthenticationParameterHandler.
	/// </summary>
	public class InnerAuthenticationParameterHandler : ParameterHandlerBase
	{
		public InnerAuthenticationParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*IA:)(?<value>[\w/]+)"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
