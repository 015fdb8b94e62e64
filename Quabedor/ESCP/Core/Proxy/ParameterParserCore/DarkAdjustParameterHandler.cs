namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// E: in the {QST:PR: reply: the darkness as a signed percentage, e.g. +10%.
    /// </summary>
    public class DarkAdjustParameterHandler : ParameterHandlerBase
    {
        public DarkAdjustParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:PR:[^}]*E:)(?<value>[+-]\\d+%)";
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
