/*
 * Matches "TSIG_KEY", a space and a word value that may be empty, replacing it with the tag, a
 * space and PropertyValue. "TSIG_KEYNAME x" fails here because "N" stands where the space is
 * needed.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsTsigkeyParameterHandler : ParameterHandlerBase
    {
        public DdnsTsigkeyParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>TSIG_KEY) (?<value>\w*)"; 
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
