/*
 * Reads the one character after "V:" in a "{QST:TC:" block, taken from the class [0|1], and writes
 * back the tag, a space and the parameter's text.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for CAValidationParameterHandler.
	/// </summary>
	public class CertValidationParameterHandler : ParameterHandlerBase
	{
		public CertValidationParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*V:)(?<value>[0|1])"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
