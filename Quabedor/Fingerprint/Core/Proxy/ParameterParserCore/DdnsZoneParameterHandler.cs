/*
 * Matches "DDNS_ZONE" and a \w* value, which stops at the first dot or hyphen and may be empty. It
 * rewrites the match as the tag, a space and PropertyValue.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsZoneParameterHandler : ParameterHandlerBase
    {
        public DdnsZoneParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>DDNS_ZONE) (?<value>\w*)"; 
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
