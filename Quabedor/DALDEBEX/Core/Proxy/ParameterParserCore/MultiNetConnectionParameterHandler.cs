/*
 * Finds the NET1_QUEUE setting and replaces its value with PropertyValue, keeping the tag and one
 * space.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class MultiNetConnectionParameterHandler : ParameterHandlerBase
    {
        public MultiNetConnectionParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // The value is one run of word characters; text after it on the line stays unchanged.
            get { return @"(?<tag>NET1_QUEUE) (?<value>\w+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
