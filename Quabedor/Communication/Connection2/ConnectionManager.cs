using System;
using Quabedor.Shared;

namespace Quabedor.Communication.Connection2
{
	/// <summary>
	/// A Connection Manager for use by the application.  CreateConnection methods can be used to create
	/// a new IPort object of the desired type and parameters.  DestroyConnection is used to destroy
	/// a connection when it is no longer needed by the application.
	/// </summary>
	public class ConnectionManager
	{
		/// <summary>
		/// Creates a new IP connection using the variables specified.
		/// </summary>
		/// <param name="ipAddress">An IP address.</param>
		/// <param name="port">The port to connect with.</param>
		/// <returns>A new network connection.</returns>
		public static IConnection CreateConnection(string ipAddress, short port) 
		{
			try
			{
				// Construction only; the connection is returned closed and the caller must call
				// Open.
				return new NetworkConnection(ipAddress, port);
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new USB connection using the variables specified.
		/// </summary>
		/// <param name="VidPid">eg. "VID_0483&amp;PID_5740" (if you don't know, run the RealTimeCommunications form and navigate to the USB Form. Finding
		/// the device will tell you the VidPid)</param>
		/// <param name="CPU"></param>
		/// <returns>A new serial connection.</returns>
		public static IConnection CreateConnection(string VidPid, string CPU)
		{
			try
			{
				return new USBConnection(VidPid, CPU);
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new USB connection using the windows printer name.
		/// </summary>
		/// <param name="windowsPrinterName">The name of the printer.</param>
		/// <returns>A USB Connection.</returns>
		public static IConnection CreateConnection(string windowsPrinterName)
		{
			try
			{
				return new USBConnection(windowsPrinterName);
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new serial connection using the variables specified.
		/// </summary>
		/// <param name="commPort">comm port</param>
		/// <param name="baudRate">rate of transmission</param>
		/// <param name="dataBits">a data bits object with an appropriate value</param>
		/// <param name="stopBits">a stop bits object with an appropriate value</param>
		/// <param name="parity">a parity with an appropriate value</param>
		/// <param name="flowControl">a flow control with an appropriate value</param>
		/// <returns>A new serial connection.</returns>
		public static IConnection CreateConnection(int commPort, int baudRate, DataBits dataBits, StopBits stopBits, 
			Parity parity, FlowControl flowControl) 
		{
			try
			{
				return new SerialConnection(commPort, baudRate, dataBits, stopBits, parity, flowControl);
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new connection using the communication information specified.
		/// </summary>
		/// <param name="commInfo">A communication information object.</param>
		/// <returns>A new connection.</returns>
		public static IConnection CreateConnection(IConnectionInfo commInfo)
		{
			// The cast below assumes a Network CommType is always carried by a NetworkInfo; a
			// mismatched object throws InvalidCastException here rather than returning null.
			if (commInfo.CommType == CommType.Network)
			{
				NetworkInfo net = (NetworkInfo)commInfo;
				return new NetworkConnection(net.IPAddress, net.Port);
			} 
			else if (commInfo.CommType == CommType.Serial)
			{
				SerialInfo ser = (SerialInfo)commInfo;
				SerialConnection serial = new SerialConnection(ser.CommPort, ser.BaudRate, ser.DataBits, 
					ser.StopBits, ser.Parity, ser.FlowControl);
				return serial;
			} 
			else if (commInfo.CommType == CommType.USB)
			{
				USBInfo usbInfo = (USBInfo)commInfo;

				USBConnection usb;
				// An empty or null printer name falls back to the VidPid/CPU constructor; any
				// other value takes precedence over VidPid.
				if (usbInfo.WindowsPrinterName == null || usbInfo.WindowsPrinterName == "")
				{
					usb = new USBConnection(usbInfo.VidPid, usbInfo.CPU);				
				}
				else
				{
					usb = new USBConnection(usbInfo.WindowsPrinterName);
				}			
				return usb;
			} 
			else if (commInfo.CommType == CommType.Parallel)
			{
				ParallelInfo para = (ParallelInfo)commInfo;
				return new ParallelConnection(para.Port);
			}
			// An unrecognised CommType yields null, so callers must check the result before use.
			return null;  
		}	
		
		/// <summary>
		/// Destorys a connection object previously created with CreateConnection.
		/// </summary>
		/// <param name="connection">An IConnection object.</param>
		public static void DestroyConnection(IConnection connection) {
		}
	}
}
