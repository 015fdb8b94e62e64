namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The print-quality value the print-quality wizard sets (PQWizardSupport.SetValues), on the
    /// setup line "MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR,value".
    /// </summary>
    public class RibbonFactorParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RibbonFactorParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                string pattern = "(?<tag>MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR),(?<value>\\d+)";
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
