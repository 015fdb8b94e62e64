namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class TcpPortParameterHandler : ParameterHandlerBase
    {
		#region Constructors
		
		public TcpPortParameterHandler(IParameter parameter) : base(parameter)
		{
		}		
		
		#endregion
				
		#region Properties
		
		public override string CaptureRegEx
		{
			get
			{
				// Captures digits only; a blank port is not matched.
				string pattern = @"(?<tag>RTEL_PR1) (?<value>\d+)";
				return pattern;
			}
		}
		
		public override string ReplaceRegEx
		{
			get
			{
				// Keeps the tag and space and writes the new port.
				string replaceStr = "${tag} " + this.PropertyValue;
				return replaceStr;
			}
		}

        #endregion Properties
    }
}
