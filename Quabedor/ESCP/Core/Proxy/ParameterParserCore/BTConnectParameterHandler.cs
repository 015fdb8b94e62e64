namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// C: in the {QST:BA: reply (set with SBT:C): Y or N.
    /// </summary>
    public class BTConnectParameterHandler : ParameterHandlerBase
    {
        public BTConnectParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;C:)(?<value>[YN])";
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
