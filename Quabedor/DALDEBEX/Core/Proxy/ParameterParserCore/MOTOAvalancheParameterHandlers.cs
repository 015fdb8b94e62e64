/*
 * Supplies capture and replacement patterns for agent settings written as keyword, space, value.
 * Each one writes the keyword back via ${tag} and puts PropertyValue in place of the value. The
 * value classes differ by setting: dotted text for the address, digits for the port, and words
 * that may be empty for user, password and mode.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class AvalancheAgentAddressParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return "(?<tag>AVA_AGENT_ADDR) (?<value>[\\w\\.]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AvalancheAgentPasswordParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentPasswordParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // The value may be empty. A value containing characters outside \w is captured and
            // replaced only up to the first such character.
            get { return "(?<tag>AVA_AGENT_PW) (?<value>\\w*)";}
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AvalancheAgentPortParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentPortParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            // Digits only, at least one: "AVA_AGENT_PORT 8080" captures "8080".
            get { return "(?<tag>AVA_AGENT_PORT) (?<value>\\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AvalancheAgentUserParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentUserParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        public override string CaptureRegEx
        {
            // The value may be empty, so a blank user entry can still be filled in.
            get { return "(?<tag>AVA_AGENT_USER) (?<value>\\w*)";}
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AvalancheAgentModeParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }
        public override string CaptureRegEx
        {
            // The value may be empty and ends at the first non-word character.
            get { return "(?<tag>AVA_INP) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
