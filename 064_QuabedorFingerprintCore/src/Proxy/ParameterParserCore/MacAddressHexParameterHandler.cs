namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class MacAddressHexParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public MacAddressHexParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The value is word characters only, so an address with separators matches only up
                // to the first separator.
                string pattern = @"(?<tag>NETWORK,MAC ADDRESS),(?<value>\w+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and comma and writes the new address.
                string replaceStr = "${tag}," + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
