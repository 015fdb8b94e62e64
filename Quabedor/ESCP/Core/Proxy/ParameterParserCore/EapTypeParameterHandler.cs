/*
 * Reads the word characters after "ET:" in a "{QST:TC:" block and, on inject, writes the tag, a
 * space and the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for EapTypeParameterHandler.
	/// </summary>
	public class EapTypeParameterHandler : ParameterHandlerBase
	{
		public EapTypeParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*ET:)(?<value>[\w]+)"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
