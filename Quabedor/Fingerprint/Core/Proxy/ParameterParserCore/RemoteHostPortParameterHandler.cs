/*
 * Swaps the value after the NET1_REMOTE_PORT keyword for PropertyValue, keeping the keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RemoteHostPortParameterHandler : ParameterHandlerBase
    {
		#region Constructors
		
		public RemoteHostPortParameterHandler(IParameter parameter) : base(parameter)
		{
		}		
		
		#endregion
				
		#region Properties
		
		public override string CaptureRegEx
		{
			get
			{
				// The pattern uses \w+ rather than digits only, so letters in the value also
				// match.
				return @"(?<tag>NET1_REMOTE_PORT) (?<value>\w+)";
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
