/*
 * Swaps the word after the IONC_ENABLE keyword for PropertyValue, and ${tag} writes the captured
 * keyword back in front of it.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class IonClientEnableParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public IonClientEnableParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is one or more word characters after exactly one literal space.
                return "(?<tag>IONC_ENABLE) (?<value>\\w+)";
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
