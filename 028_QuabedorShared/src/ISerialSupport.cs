/*
 * Exposes arrays of serial options, such as baud rates, data bits, parities and stop bits, and
 * detection send and reply strings.
 */
namespace Quabedor.Shared
{
    public interface ISerialSupport
    {
        int[] Baudrates { get; }
        int[] Databits { get; }
        string[] Parities { get; }
        int[] Stopbits { get; }
        string[] DetectionSendString { get; }
        string[] DetectionReplyString { get; }
    }
}
