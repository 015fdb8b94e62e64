namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// A: in the {QST:BA: reply (set with SBT:A): Y or N.
    /// </summary>
    public class BTAuthenticateParameterHandler : ParameterHandlerBase
    {
        public BTAuthenticateParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;A:)(?<value>[YN])";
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
