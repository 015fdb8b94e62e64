namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// N: in the {QST:BA: reply, up to the next semicolon; may be empty.
    /// </summary>
    public class BTDeviceNameParameterHandler : ParameterHandlerBase
    {
        public BTDeviceNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{QST:BA:[^}]*;N:)(?<value>[^;}]*)";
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
