/*
 * Swaps the word after the SNMP_AUT keyword for PropertyValue, and the keyword is restored through
 * ${tag}.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class SnmpAutFailureTrapParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public SnmpAutFailureTrapParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is one or more word characters after one literal space, and the
                // replacement keeps exactly that single space.
                return "(?<tag>SNMP_AUT) (?<value>\\w+)";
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
