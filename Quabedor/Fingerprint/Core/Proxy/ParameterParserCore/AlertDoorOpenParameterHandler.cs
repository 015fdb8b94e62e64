namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class AlertDoorOpenParameterHandler : ParameterHandlerBase
    {
        public AlertDoorOpenParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The value is everything up to the first closing parenthesis and may be empty.
            get { return @"(?<tag>headlifted)\((?<value>[^\)]*)\)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}(" + PropertyValue + ")"; }
        }
    }
}
