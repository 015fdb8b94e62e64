namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// A value of the .mibconf listing, written there by Printer.ConvertToMibconf (%XX for the
    /// reserved characters, + for a space); it is read back decoded, e.g. "a%40b.c" as "a@b.c".
    /// </summary>
    public abstract class MibconfParameterHandler : ParameterHandlerBase
    {
        public MibconfParameterHandler(IParameter parameter) : base(parameter) { }

        protected override string Decode(string value)
        {
            return System.Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }
}
