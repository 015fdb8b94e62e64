namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// DR: in the {MY! reply: the free download space in bytes.
    /// </summary>
    public class DownloadFlashFreeParameterHandler : ParameterHandlerBase
    {
        public DownloadFlashFreeParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>{MY![^}]*DR:)(?<value>\\d+)";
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
