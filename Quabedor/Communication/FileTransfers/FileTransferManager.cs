/*
 * Static factory methods that turn a connection description into a file-transfer object. Each
 * method casts the IConnectionInfo to a concrete info type, so passing the wrong kind throws
 * InvalidCastException.
 */
using Quabedor.Shared;

namespace Quabedor.Communication.FileTransfers
{
	public class FileTransferManager
	{
		/// <summary>
		/// The constructor is internal, and since every member is static, no instance is needed.
		/// </summary>
		internal FileTransferManager()
		{
		}

		public static IFileTransfer CreateSerialFileTransfer(IConnectionInfo commInfo)
		{
			SerialInfo serialInfo = (SerialInfo)commInfo;
			return new SerialFileTransfer(serialInfo.CommPort, 
				serialInfo.BaudRate, serialInfo.DataBits, serialInfo.StopBits, serialInfo.Parity, 
				serialInfo.FlowControl);
		}

		public static IFileTransfer CreateNetworkFileTransfer(IConnectionInfo commInfo)
		{
			NetworkInfo networkInfo = (NetworkInfo)commInfo;
			return new NetworkFileTransfer(networkInfo.IPAddress, networkInfo.Port);
		}

		public static IFileTransfer CreateParallelFileTransfer(IConnectionInfo commInfo)
		{
			ParallelInfo parallelInfo = (ParallelInfo)commInfo;
			return new ParallelFileTransfer(parallelInfo.Port);
		}

		/// <summary>
		/// The object is chosen by CommType. Network gives an FTPFileTransfer with only the address
		/// set, so the port stays 21 and no credentials are set. Serial gives a
		/// SaxZModemFileTransfer built from the serial info, USB targets the Windows printer name,
		/// and parallel uses the port. Any other type returns null.
		/// </summary>
		public static IFileTransfer CreateFileTransfer(IConnectionInfo commInfo)
		{
			if (commInfo.CommType == CommType.Network) {
				NetworkInfo networkInfo = (NetworkInfo)commInfo;
				FTPFileTransfer transfer = new FTPFileTransfer();
				transfer.RemoteAddress = networkInfo.IPAddress;

				return transfer;
			}

			if (commInfo.CommType == CommType.Serial) {
				SerialInfo serialInfo = (SerialInfo)commInfo;
				return new SaxZModemFileTransfer(serialInfo);
			}

			if (commInfo.CommType == CommType.USB) {
				USBInfo usbInfo = (USBInfo)commInfo;
				return new USBFileTransfer(usbInfo.WindowsPrinterName);
			}

			if (commInfo.CommType == CommType.Parallel) {
				ParallelInfo parallelInfo = (ParallelInfo)commInfo;
				return new ParallelFileTransfer(parallelInfo.Port);
			}

			return null;
		}
	}
}
