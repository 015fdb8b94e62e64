/*
 * Serves as the base for the WEPn settings: a subclass's index is built into the tag, and the
 * value is swapped for PropertyValue with tag and space kept.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public abstract class WepParameterHandler : ParameterHandlerBase
    {
        private int _index;

        public WepParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        public override string CaptureRegEx 
        {
            // Index 2 gives (?<tag>WEP2) (?<value>[\w\*]*); the value may be empty or contain
            // asterisks.
            get { return string.Format(@"(?<tag>WEP{0}) (?<value>[\w\*]*)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
