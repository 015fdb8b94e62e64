using System;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.UserInterface;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Proxy utility set
	/// </summary>
	public class Util
	{
		/// <summary>
		/// Copy a Quabedor.Shared.IConnectionInfo (network, serial or USB) for the connection layer
		/// </summary>
		/// <param name="connInfo">Quabedor.Shared.IConnectionInfo</param>
		/// <returns>Quabedor.Shared.IConnectionInfo</returns>
		public static Quabedor.Shared.IConnectionInfo ConvertConnInfo(Quabedor.Shared.IConnectionInfo connInfo)
		{
			// Stays null for any CommType other than Network, Serial or USB, so callers get null
			// back for those.
			Quabedor.Shared.IConnectionInfo info = null;
			
			if (connInfo.CommType == Quabedor.Shared.CommType.Network)
			{
				Quabedor.Shared.NetworkInfo n = (Quabedor.Shared.NetworkInfo)connInfo;

				info = new Quabedor.Shared.NetworkInfo(n.IPAddress, n.Port);
			}
			else if (connInfo.CommType == Quabedor.Shared.CommType.Serial)
			{
				Quabedor.Shared.SerialInfo s = (Quabedor.Shared.SerialInfo)connInfo;

				// Each serial setting is mapped by its member name, not its number.
				info = new Quabedor.Shared.SerialInfo(s.CommPort, s.BaudRate, 
					(Quabedor.Shared.DataBits)Enum.Parse(typeof(Quabedor.Shared.DataBits), s.DataBits.ToString()), 
					(Quabedor.Shared.StopBits)Enum.Parse(typeof(Quabedor.Shared.StopBits), s.StopBits.ToString()), 
					(Quabedor.Shared.Parity)Enum.Parse(typeof(Quabedor.Shared.Parity), s.Parity.ToString()), 
					(Quabedor.Shared.FlowControl)Enum.Parse(typeof(Quabedor.Shared.FlowControl), s.FlowControl.ToString()));
			}
			else if(connInfo.CommType == Quabedor.Shared.CommType.USB)
			{
				Quabedor.Shared.USBInfo u = (Quabedor.Shared.USBInfo)connInfo;

				info = new Quabedor.Shared.USBInfo(u.WindowsPrinterName);
			}

			return info;
		}
	}
}
