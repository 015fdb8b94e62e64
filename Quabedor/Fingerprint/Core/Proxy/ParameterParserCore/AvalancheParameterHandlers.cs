namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// The management agent's "KEY value" lines of the setup listing.
    /// </summary>
    public class AvalancheAgentModeParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentModeParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>AVA_INP) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class AvalancheAgentAddressParameterHandler : ParameterHandlerBase
    {
        public AvalancheAgentAddressParameterHandler(IParameter parameter)
            : base(parameter)
        {
        }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>AVA_AGENT_ADDR) (?<value>[\w\.]*)"; }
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
            get { return @"(?<tag>AVA_AGENT_PORT) (?<value>\d+)"; }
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
            get { return @"(?<tag>AVA_AGENT_USER) (?<value>\w*)"; }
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
            get { return @"(?<tag>AVA_AGENT_PW) (?<value>\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
