/*
 * Matches "NET1_STATUS" followed by a space and a nonempty word value, and rebuilds the match as
 * the captured tag, a space and PropertyValue.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class NetStatusParameterHandler : ParameterHandlerBase
    {
        public NetStatusParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>NET1_STATUS) (?<value>\w+)"; 
            }
		}
		
        public override string ReplaceRegEx
        {
            get
            {
				return @"${tag} " + PropertyValue; 
            }
        }
    }
}
