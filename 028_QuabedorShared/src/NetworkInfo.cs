/*
 * Network connection info holding an address string and a port, reporting CommType.Network.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.Shared
{
	public class NetworkInfo : IConnectionInfo
	{
		private string _ipAddress;
		private int _port;
		/// <summary>
		/// Stores the address without the check that the IPAddress setter performs.
		/// </summary>
		public NetworkInfo(string ipAddress,int port)
		{
			_ipAddress = ipAddress;			
			_port = port;
		}

		public string IPAddress
		{
			set
			{
				try 
				{
					string s = value;
					Match m = Regex.Match(s,@"[\w:.]+");
					if (m.Success) 
					{
						s = m.Value;
					}
					System.Net.IPAddress.Parse(s);
				}
				catch (FormatException)
				{
					// A FormatException propagates before the assignment, leaving the stored
					// address unchanged.
					throw;
				}

				_ipAddress = value;
			}
			get
			{
				return _ipAddress;
			}
		}

		public int Port
		{
			set
			{
                _port = value;
			}
			get
			{
				return _port;
			}

		}
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append(String.Format("IP Address:{0}\n",_ipAddress));
			str.Append(String.Format("Port:{0}\n",_port.ToString())); 
			return str.ToString();
		}
	
		public CommType CommType
		{
			get
			{
				return CommType.Network;
			}
		}

	}
}
