using Quabedor.Shared;

namespace Quabedor.Communication
{
    /// <summary>
    /// Serial line settings. DataBits, StopBits, Parity and FlowControl come from Quabedor.Shared.
    /// </summary>
    public interface ISerialCommParams
    {
        int CommPort { get; set; }
        int BaudRate { get; set; }
        DataBits DataBits { get; set; }
        StopBits StopBits { get; set; }
        Parity Parity { get; set; }
        FlowControl FlowControl { get; set; }
    }
}
