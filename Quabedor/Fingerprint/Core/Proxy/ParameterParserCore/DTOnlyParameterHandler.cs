using System;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DTOnlyParameterHandler : ParameterHandlerBase
    {
        public DTOnlyParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // The replacement keeps the captured "Paper Type=" tag and substitutes the value after it.
            get { return @"(?<tag>Paper\s+Type=)(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}" + PropertyValue; }
        }
    }
}
