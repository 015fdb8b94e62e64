/*
 * Swaps the value of the NETWORK,NAMESERVER entry for PropertyValue, keeping the tag and the
 * comma.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class NameServerParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public NameServerParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Dotted runs of word characters match in full, and at least one character is
                // needed, so an empty value gives no match.
                return @"(?<tag>NETWORK,NAMESERVER),(?<value>[\w\.]+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}," + this.PropertyValue;
            }
        }

        #endregion Properties
    }
}
