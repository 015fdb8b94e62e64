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
                string pattern = "(?<tag>MEDIA,PAPER TYPE),(?<value>DIRECT THERMAL|TRANSFER)(?=\\r|\\n|$)";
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
