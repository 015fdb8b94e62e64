namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// B: in the {QST:BA: reply (set with SBT:B): Y or N.
    /// </summary>
    public class BTReserveParameterHandler : ParameterHandlerBase
    {
        public BTReserveParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;B:)(?<value>[YN])";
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
