/*
 * Captures "DDNS_REGISTERED" and a nonempty word value. ReplaceRegEx keeps the captured tag
 * through ${tag} and puts PropertyValue after a single space.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsRegisteredParameterHandler : ParameterHandlerBase
    {
        public DdnsRegisteredParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>DDNS_REGISTERED) (?<value>\w+)"; 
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
