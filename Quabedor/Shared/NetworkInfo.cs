/*
 * Holds an address string and port for a network connection, and reports CommType.Network through
 * IConnectionInfo. Only the IPAddress setter checks the address.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

namespace Quabedor.Shared
{
	public class NetworkInfo : IConnectionInfo
	{
		private string _ipAddress;
		private int _port;

		public NetworkInfo(string ipAddress, int port)
		{
			_ipAddress = ipAddress;
			_port = port;
		}

		public string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				try
				{
					string del = value;

					Match m = Regex.Match(del, @"[\w:.]+");
					if(m.Success)
						del = m.Value;
					
					// A FormatException here propagates and the old address is kept. The
					// constructor does no such check.
					System.Net.IPAddress.Parse(del);
				}
				catch(FormatException)
				{
					throw;
				}
				_ipAddress = value;
			}
		}

		public int Port
		{
			get
			{
				return _port;
			}
			set
			{
				// The port is stored with no range check.
				_port = value;
			}
		}
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("IP Address: {0}\n", _ipAddress));
			sb.Append(string.Format("Port: {0}\n", _port.ToString()));
			return sb.ToString();
		}
		#region IConnectionInfo Members

		public CommType CommType
		{
			get
			{
				return CommType.Network;
			}
		}
		#endregion
	}
}
