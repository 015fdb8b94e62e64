/*
 * Captures "TIMESERVER" and a possibly empty value of word characters, dots and "@", so
 * "time.nist.gov" is taken whole. The replacement keeps the tag and appends PropertyValue.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class TimeServerParameterHandler : ParameterHandlerBase
    {
		public TimeServerParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
				return @"(?<tag>TIMESERVER) (?<value>[\w\.@]*)"; 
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
