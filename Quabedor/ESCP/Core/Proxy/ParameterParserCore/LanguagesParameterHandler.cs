namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Reads the language list that ReadParameters puts after its LANGUAGES: label (the reply to
    /// getlanguage -s), e.g. "LANGUAGES:ESCP,FP".
    /// </summary>
    public class LanguagesParameterHandler : ParameterHandlerBase
    {
        public LanguagesParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>LANGUAGES:)(?<value>[\\w,]*)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return "${tag}" + PropertyValue;
            }
        }
    }
}
