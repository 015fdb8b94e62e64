/*
 * Swaps the number after the RTEL_PR1 keyword for PropertyValue, keeping the keyword.
 */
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
				// The value is digits only, at least one, so RTEL_PR1 9100 captures 9100.
				return @"(?<tag>RTEL_PR1) (?<value>\d+)";
			}
		}
		
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + this.PropertyValue;
			}
		}

        #endregion Properties
    }
}
