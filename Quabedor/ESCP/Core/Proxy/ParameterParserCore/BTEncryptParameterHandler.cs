namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// E: in the {QST:BA: reply (set with SBT:E): Y or N.
    /// </summary>
    public class BTEncryptParameterHandler : ParameterHandlerBase
    {
        public BTEncryptParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;E:)(?<value>[YN])";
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
