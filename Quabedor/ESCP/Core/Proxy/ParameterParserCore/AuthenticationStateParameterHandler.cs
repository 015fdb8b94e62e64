/*
 * Reads the word characters after "AT:" inside a "{QST:TC:" block, before any '}', and writes back
 * the tag, a space and the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for AuthenticationState.
	/// </summary>
	public class AuthenticationStateParameterHandler : ParameterHandlerBase
	{
		public AuthenticationStateParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*AT:)(?<value>[\w]+)";} }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
