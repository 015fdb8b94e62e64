namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The paper type on the setup line "MEDIA,PAPER TYPE,DIRECT THERMAL" (or TRANSFER); the
    /// print-quality wizard chooses the label or the ribbon values by it.
    /// </summary>
    public class PaperTypeParameterHandler : ParameterHandlerBase
    {
        #region Constructors

        public PaperTypeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                // The line that holds only the paper type, not the ones of its label or ribbon
                // values that follow it.
                return "(?<tag>MEDIA,PAPER TYPE),(?<value>DIRECT THERMAL|TRANSFER)(?=\\r|\\n|$)";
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
