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
		/// Convert Quabedor.Shared.IConnectionInfo to Quabedor.Communication.IConnectionInfo
		/// </summary>
		/// <param name="connInfo">Quabedor.Shared.IConnectionInfo</param>
		/// <returns>Quabedor.Communication.IConnectionInfo</returns>
		public static Quabedor.Communication.IConnectionInfo ConvertConnInfo(Quabedor.Shared.IConnectionInfo connInfo)
		{
			// Stays null for any CommType other than Network, Serial or USB, so callers get null
			// back for those.
			Quabedor.Communication.IConnectionInfo info = null;
			
			if (connInfo.CommType == Quabedor.Shared.CommType.Network)
			{
				Quabedor.Shared.NetworkInfo n = (Quabedor.Shared.NetworkInfo)connInfo;

				info = new Quabedor.Communication.NetworkInfo(n.IPAddress, n.Port);
			}
			else if (connInfo.CommType == Quabedor.Shared.CommType.Serial)
			{
				Quabedor.Shared.SerialInfo s = (Quabedor.Shared.SerialInfo)connInfo;

				// Each serial setting is mapped by its member name, not its number, so both enums
				// must share names; a name absent on the communication side makes Enum.Parse
				// throw.
				info = new Quabedor.Communication.SerialInfo(s.CommPort, s.BaudRate, 
					(Quabedor.Communication.DataBits)Enum.Parse(typeof(Quabedor.Communication.DataBits), s.DataBits.ToString()), 
					(Quabedor.Communication.StopBits)Enum.Parse(typeof(Quabedor.Communication.StopBits), s.StopBits.ToString()), 
					(Quabedor.Communication.Parity)Enum.Parse(typeof(Quabedor.Communication.Parity), s.Parity.ToString()), 
					(Quabedor.Communication.FlowControl)Enum.Parse(typeof(Quabedor.Communication.FlowControl), s.FlowControl.ToString()));
			}
			else if(connInfo.CommType == Quabedor.Shared.CommType.USB)
			{
				Quabedor.Shared.USBInfo u = (Quabedor.Shared.USBInfo)connInfo;

				info = new Quabedor.Communication.USBInfo(u.WindowsPrinterName);
			}

			return info;
		}
	}
}
