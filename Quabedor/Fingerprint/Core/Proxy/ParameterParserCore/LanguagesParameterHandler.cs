namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class LanguagesParameterHandler : ParameterHandlerBase
    {
        public LanguagesParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // The tag includes the line break, so the value is a comma list of at least two words
            // on the next line.
            get { return @"(?<tag>LANGUAGES:(\r\n|\n|\r))(?<value>\w+(,\w+)+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
