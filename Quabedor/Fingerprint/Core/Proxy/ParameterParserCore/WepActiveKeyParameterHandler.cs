/*
 * Swaps the digit after the WEP_KEY keyword for PropertyValue, keeping the keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class WepActiveKeyParameterHandler : ParameterHandlerBase
    {
		#region Constructors
		
		public WepActiveKeyParameterHandler(IParameter parameter) : base(parameter)
		{
		}		
		
		#endregion
				
		#region Properties
		
		public override string CaptureRegEx
		{
			get
			{
                // Exactly one digit is captured, so any further digits sit outside the match and
                // remain after it.
                return "(?<tag>WEP_KEY) (?<value>\\d)";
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
