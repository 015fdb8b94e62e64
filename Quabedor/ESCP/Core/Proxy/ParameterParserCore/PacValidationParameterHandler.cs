/*
 * Reads the word characters after "{ACQUIREPac:", possibly none, and on inject writes the tag, a
 * space and the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for PacValidationParameterHandler.
	/// </summary>
	public class PACValidationParameterHandler : ParameterHandlerBase
	{
		public PACValidationParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{ACQUIREPac:)(?<value>\w*)"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
