/*
 * Matches "DDNS_ALIAS", a space and a word value, which \w* allows to be empty. It replaces the
 * match with the captured tag, a space and PropertyValue, using .NET ${tag} substitution.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DdnsAliasParameterHandler : ParameterHandlerBase
    {
        public DdnsAliasParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

		public override string CaptureRegEx
		{
            get
            {
                return @"(?<tag>DDNS_ALIAS) (?<value>\w*)"; 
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
