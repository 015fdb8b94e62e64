namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The print-quality value the print-quality wizard sets (PQWizardSupport.SetValues), on the
    /// setup line "MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR,value".
    /// </summary>
    public class LabelFactorParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public LabelFactorParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR),(?<value>\\d+)";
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
