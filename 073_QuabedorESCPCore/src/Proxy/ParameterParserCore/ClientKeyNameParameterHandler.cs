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
			// Matches CK: anywhere. The value takes word characters, dots and whitespace,
			// including line breaks.
			get { return @"(?<tag>CK:)(?<value>[\w\.\s]*)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag} " + this.PropertyValue;} 
		}
	}
}
