namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The print-quality value the print-quality wizard sets (PQWizardSupport.SetValues), on the
    /// setup line "MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT,value".
    /// </summary>
    public class RibbonConstantParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public RibbonConstantParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT),(?<value>\\d+)";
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
