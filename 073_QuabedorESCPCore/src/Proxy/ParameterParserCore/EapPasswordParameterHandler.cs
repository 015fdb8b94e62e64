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
		/// The value may be empty and stops at the first non-word character, so only that prefix is
		/// captured.
		/// </summary>
		public override string CaptureRegEx
		{ get { return @"(?<tag>{QST:TC:[^}]*PW:)(?<value>\w*)"; } }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
