using System;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class DTOnlyParameterHandler : ParameterHandlerBase
    {
        public DTOnlyParameterHandler(IParameter parameter)
            : base(parameter) { }

        public override string CaptureRegEx
        {
            // The replacement inserts a comma after the "=" that the captured text does not have.
            get { return @"(?<tag>Paper\s+Type=)(?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag}," + PropertyValue; }
        }
    }
}
