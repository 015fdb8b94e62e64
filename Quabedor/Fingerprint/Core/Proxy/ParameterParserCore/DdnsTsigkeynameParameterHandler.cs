/*
 * Captures "TSIG_KEYNAME" with a word value that may be empty, and rewrites the match as the same
 * tag, one space and PropertyValue through ${tag} substitution.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsTsigkeynameParameterHandler : ParameterHandlerBase
    {
        public DdnsTsigkeynameParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>TSIG_KEYNAME) (?<value>\w*)"; 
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
