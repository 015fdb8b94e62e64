namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for EapPasswordParameterHandler.
	/// </summary>
	public class EapPasswordParameterHandler : ParameterHandlerBase
	{
		public EapPasswordParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		/// <summary>
		/// The value may be empty and runs up to the ';' that ends the field, so the whole password
		/// is captured.
		/// </summary>
		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*PW:)(?<value>[^;}]*)"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
