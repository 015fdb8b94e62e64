namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Baud rate handlers of the ParameterCol properties Baudrate1 .. Baudrate5 (the parser finds
    /// a handler by the property's name). Each passes its UART number to BaudrateParameterHandler.
    /// </summary>
    public class Baudrate1ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Baudrate2ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Baudrate3ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Baudrate4ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }

    public class Baudrate5ParameterHandler : BaudrateParameterHandler
    {
        public Baudrate5ParameterHandler(IParameter parameter) : base(5, parameter) { }
    }
}
