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
                // The value may contain slashes, so a combined setting is captured whole.
                string pattern = @"(?<tag>NET-COM,NET1,NEW LINE),(?<value>[\w/]+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the tag and comma and writes the new setting.
                string replaceStr = "${tag}," + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
