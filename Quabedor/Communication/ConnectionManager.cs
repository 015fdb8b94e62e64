/*
 * Builds IConnection objects for network, USB, serial and parallel links, either from explicit
 * settings through the typed CreateConnection overloads or from an IConnectionInfo record whose
 * CommType picks the concrete class. Each explicit overload wraps the constructor in a try/catch
 * that rethrows the same exception object, so callers see whatever the connection constructor
 * raised.
 */
using System;
using Quabedor.Shared;

namespace Quabedor.Communication
{
	public class ConnectionManager
	{
        /// <summary>
        /// Opens a network connection to the given IP address and port, with the port limited to
        /// the Int16 range.
        /// </summary>
        public static IConnection CreateConnection(String ipAddress, Int16 port)
        {
            try
            {
                return new NetworkConnection(ipAddress, port);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selects a USB device by its VidPid and CPU strings; a string second argument chooses
        /// this overload over the Int16-port network one.
        /// </summary>
        public static IConnection CreateConnection(String VidPid, string CPU)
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
        /// Selects a USB device through its Windows printer name instead of VidPid and CPU.
        /// </summary>
        public static IConnection CreateConnection(String windowsPrinterName)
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

        public static IConnection CreateConnection(Int32 commPort,
											 Int32 baudRate, 
											 DataBits dataBits, 
											 StopBits stopBits,
											 Parity parity, 
											 FlowControl flowControl)
		{
			try
			{
				return new SerialConnection(commPort, 
											baudRate, 
											dataBits, 
											stopBits,
											parity, 
											flowControl);
				
			}
			catch(Exception ex)
			{
				throw ex;
			}				
		}
        

        /// <summary>
        /// Casts commInfo to the info class matching its CommType, so a mismatched CommType throws
        /// InvalidCastException, and any CommType outside the four handled values yields null.
        /// </summary>
        public static IConnection CreateConnection(IConnectionInfo commInfo)
        {
            if (commInfo.CommType == CommType.Network)
            {
                NetworkInfo nInfo = (NetworkInfo)commInfo;

                return new NetworkConnection(nInfo.IPAddress, nInfo.Port);
            }else if(commInfo.CommType == CommType.Serial)
            {
                SerialInfo sInfo = (SerialInfo)commInfo;

                SerialConnection sConn = new SerialConnection(sInfo.CommPort,
                                                              sInfo.BaudRate,
                                                              sInfo.DataBits,
                                                              sInfo.StopBits,
                                                              sInfo.Parity,
                                                              sInfo.FlowControl);
                return sConn;
            }
            else if (commInfo.CommType == CommType.USB)
            {
                USBInfo uInfo = (USBInfo)commInfo;

                USBConnection uConn = null;

                // A non-empty printer name takes priority; for example, a name of "" with VidPid
                // set falls back to the VidPid and CPU constructor.
                if (uInfo.WindowsPrinterName == null || uInfo.WindowsPrinterName == "")
                {
                    uConn = new USBConnection(uInfo.VidPid, uInfo.CPU);
                }
                else
                {
                    uConn = new USBConnection(uInfo.WindowsPrinterName);
                }



                return uConn;
            }
            else if (commInfo.CommType == CommType.Parallel)
            {
                ParallelInfo pInfo = (ParallelInfo)commInfo;

                // Only the Port value from ParallelInfo is used.
                return new ParallelConnection(pInfo.Port);
            }

            return null;
        }

		public static void DestroyConnection(IConnection connection)
		{
		}
	}
}
