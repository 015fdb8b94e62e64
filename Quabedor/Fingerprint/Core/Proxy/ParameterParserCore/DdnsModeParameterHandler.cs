/*
 * Matches "DDNS", a space and a nonempty \w+ value, then rewrites it as the tag, a space and
 * PropertyValue. "DDNS_ZONE x" fails here because "_" stands where the space must be.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsModeParameterHandler : ParameterHandlerBase
    {
        public DdnsModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>DDNS) (?<value>\w+)"; 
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
