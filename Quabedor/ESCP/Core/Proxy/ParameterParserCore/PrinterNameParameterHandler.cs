namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// PS_NAME= in the .mibconf listing, up to the next &; may be empty.
    /// </summary>
    public class PrinterNameParameterHandler : MibconfParameterHandler
    {
        public PrinterNameParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            get
            {
                return "(?<tag>PS_NAME=)(?<value>[^&\\s]*)";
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
