/*
 * Swaps the value of the NET-COM,NET1,NEW LINE entry for PropertyValue, writing the three-part tag
 * and the comma back.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class NewlineNetParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public NewlineNetParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // Slashes are allowed along with word characters, so a value such as A/B is
                // captured as one value.
                return @"(?<tag>NET-COM,NET1,NEW LINE),(?<value>[\w/]+)";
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
