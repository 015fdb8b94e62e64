/*
 * Validates IPv6 address strings that may carry a /prefix length and a numeric %adapter suffix,
 * and strips those suffixes. ValidAddress records whether a prefix was seen in a per-thread flag.
 * ValidAddressWithPrefix reads that flag right after its own call, so the two steps must stay on
 * the same thread and back to back.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;

namespace Quabedor.Shared.IPv6 
{
	public class IPV6Address 
	{
		/// <summary>
		/// ThreadStatic keeps callers on different threads from seeing each other's flag; the
		/// static constructor resets it only on the thread that runs it, and other threads start at
		/// false.
		/// </summary>
		[ThreadStatic]
		static bool _prefixFound;

		static IPV6Address() 
		{
			_prefixFound = false;
		}

		public static bool ValidAddress(string address) 
		{		
			_prefixFound = false;
			try 
			{
				string sAddress = address;
				// The pattern is not anchored, so the rebuild-and-compare below rejects leftovers.
				// For example, "fe80::1%eth0" matches "fe80::1" with no adapter group, rebuilds to
				// "fe80::1" and fails the comparison.
				Match m = Regex.Match(address,@"(?<addr>[\w:.]+)(/(?<prefixLength>\d+)|)(%(?<adapter>\d+)|)");
				if (m.Success) 
				{
					int prefixLength = 0;
					if (m.Groups["prefixLength"].Success) 
					{
						// An overflowing number makes int.Parse throw, which the catch turns into
						// false; a value above 128 returns false before the flag is set.
						prefixLength = int.Parse(m.Groups["prefixLength"].Value);
						if (prefixLength > 128) 
						{
							return false;
						}
						_prefixFound = true;
					}
					sAddress = m.Groups["addr"].Value;
					string newAddress = sAddress;
					if (m.Groups["prefixLength"].Success) 
					{
						newAddress += "/" + m.Groups["prefixLength"].Value;
					}
					if (m.Groups["adapter"].Success) 
					{
						newAddress += "%" + m.Groups["adapter"].Value;
					}

					if (!address.Equals(newAddress)) 
					{
						return false;
					}				
				}

				// Only the address part reaches TryParse, without the prefix or adapter suffix.
				IPAddress ip;
				if (IPAddress.TryParse(sAddress, out ip) && ip.AddressFamily == AddressFamily.InterNetworkV6) 
				{
					return true;
				}
				return false;
				
			} 
			catch 
			{
				return false;
			}
		}
		public static bool ValidAddressWithPrefix(string address) 
		{
			if (!ValidAddress(address)) 
			{
				return false;
			}
			return (_prefixFound);
		}

		/// <summary>
		/// Rejects any slash before validating, so an address with a prefix fails even when it is
		/// otherwise valid.
		/// </summary>
		public static bool ValidAddressWithoutPrefix(string address)
		{
			if (address.Contains("/"))
			{
				return false;
			}
			return ValidAddress(address);
		}


		public static string AddressWithoutPrefix(string address) 
		{
			if (!ValidAddress(address)) 
			{
				return String.Empty;
			}
			// Takes the leading run of word characters, colons and dots, e.g. "fe80::1/64%3" gives
			// "fe80::1".
			Match m = Regex.Match(address,@"[\w:.]+");
			if (m.Success) 
			{
				return m.Value;
			} 
			else 
			{
				return String.Empty;
			}
		}		
	}
}
