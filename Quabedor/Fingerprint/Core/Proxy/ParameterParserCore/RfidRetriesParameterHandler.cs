/*
 * Swaps the number in the RETRIES entry for PropertyValue, where the tag and the value are
 * separated by a comma.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class RfidRetriesParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RfidRetriesParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is one or more digits: RETRIES,3 captures 3 and is rewritten as
                // RETRIES followed by a comma and PropertyValue.
                return "(?<tag>RETRIES),(?<value>\\d+)";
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
