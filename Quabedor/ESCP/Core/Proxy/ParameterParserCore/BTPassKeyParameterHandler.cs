namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// P: in the {QST:BA: reply (set with SBT:P), up to the next semicolon.
    /// </summary>
    public class BTPassKeyParameterHandler : ParameterHandlerBase
    {
        public BTPassKeyParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;P:)(?<value>[^;}]*)";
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
