namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// D: in the {QST:BA: reply (set with SBT:D): Y or N.
    /// </summary>
    public class BTDiscoverParameterHandler : ParameterHandlerBase
    {
        public BTDiscoverParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;D:)(?<value>[YN])";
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
