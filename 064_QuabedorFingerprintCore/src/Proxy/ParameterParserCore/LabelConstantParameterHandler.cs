namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The print-quality value the print-quality wizard sets (PQWizardSupport.SetValues), on the
    /// setup line "MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT,value".
    /// </summary>
    public class LabelConstantParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public LabelConstantParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                string pattern = "(?<tag>MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT),(?<value>\\d+)";
                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                string replaceStr = "${tag}," + this.PropertyValue;
                return replaceStr;
            }
        }

        #endregion Properties
    }
}
