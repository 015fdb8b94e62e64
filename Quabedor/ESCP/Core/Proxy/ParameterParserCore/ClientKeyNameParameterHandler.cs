namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ClientKeyNameParameter.
	/// </summary>
	public class ClientKeyNameParameterHandler : ParameterHandlerBase
	{
		public ClientKeyNameParameterHandler(IParameter parameter)
			: base(parameter)
		{}

		public override string CaptureRegEx
		{
			// Matches CK: anywhere. The value takes word characters, dots, spaces and tabs,
			// but stops at a line break.
			get { return @"(?<tag>CK:)(?<value>[\w\. \t]*)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag} " + this.PropertyValue;} 
		}
	}
}
