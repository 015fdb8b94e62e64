namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class SpeedParameterHandler : ParameterHandlerBase
    {
        public SpeedParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // Matches one or more digits after SPEED.
            get { return @"(?<tag>SPEED) (?<value>\d+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
