/*
 * Declares six read-write serial settings; SerialInfo has matching properties but implements
 * IConnectionInfo rather than this interface.
 */
namespace Quabedor.Communication
{
    /// <summary>
    /// Summary description for ISerialCommParams.
    /// </summary>
    public interface ISerialCommParams
    {
        int CommPort         { get; set; }
        int BaudRate         { get; set; }
        DataBits DataBits    { get; set; }
        StopBits StopBits    { get; set; }
        Parity Parity        { get; set; }
        FlowControl FlowControl { get; set; }
    }

}
