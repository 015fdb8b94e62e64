using System;
using System.Text.RegularExpressions;
using System.Net;

namespace Quabedor.Shared.IPv6
{
	public class IPV6Address
	{
		/// <summary>
		/// Each ValidAddress call resets this and may set it. ValidAddressWithPrefix reads it
		/// straight after its own call. It is thread-static, so each thread has its own copy.
		/// </summary>
		[ThreadStatic]
		private static bool _prefixFound = false;

		#region Static methods

		/// <summary>
		/// Determines if the passed address is a valid IPV6 address with or without
		/// a prefix.  Prefix length must be no larger than 128.
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static bool ValidAddress(string address)
		{
			_prefixFound = false;

			try
			{
				string addressToValidate = address;

				// The pattern is not anchored and can match only part of the input. Example:
				// "fe80::1/64%3" gives addr "fe80::1", prefixLength 64 and adapter 3.
				Match match = Regex.Match(address, @"(?<addr>[\w:.]+)(/(?<prefixLength>\d+)|)(%(?<adapter>\d+)|)");
				if (match.Success)
				{
					int prefixLength = 0;

					if (match.Groups["prefixLength"].Success)
					{
						// A digit run too long for int makes Parse throw, and the catch returns
						// false.
						prefixLength = int.Parse(match.Groups["prefixLength"].Value);
						// Validate prefix length
						if (prefixLength > 128)
							return false;

						_prefixFound = true;
					}

					// Set the address
					addressToValidate = match.Groups["addr"].Value;

					// Validate that the data present in the address details is correct.  One example of
					// how this can fail is if there is a prefix and an adapter specification, but
					// the address is missing it's prefix.
					string reformatedAddress = addressToValidate;
					if (match.Groups["prefixLength"].Success)
						reformatedAddress = reformatedAddress + "/" + match.Groups["prefixLength"].Value;

					if (match.Groups["adapter"].Success)
						reformatedAddress = reformatedAddress + "%" + match.Groups["adapter"].Value;

					// Rebuilding the string and comparing it rejects input the groups did not
					// cover. Example: "fe80::1%3/64" rebuilds as "fe80::1%3", so it fails.
					if (!address.Equals(reformatedAddress))
						return false;

				}

				// Now that the special-cased parts have been handled, we can use .NET's built in
				// IPAddress class for everything else
				IPAddress result;
				// Only the bare address is parsed. An IPv4 address parses but fails the family
				// check.
				if ((IPAddress.TryParse(addressToValidate, out result)) && (result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6))
					return true;

				return false;
			}
			catch
			{
				// A null address makes Regex.Match throw, so it ends here as false.
				return false;
			}
		}

		/// <summary>
		/// Determines if the specified address is a valid IPV6 address with 
		/// a prefix, and the prefix is valid.
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static bool ValidAddressWithPrefix(string address)
		{
			if (!ValidAddress(address))
				return false;

			// This is only meaningful right after the ValidAddress call above.
			return _prefixFound;
		}

		/// <summary>
		/// Determoines if the specified address is valid IPv6 address without a
		/// prefix.
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static bool ValidAddressWithoutPrefix(string address)
		{
			// Only the slash is checked, so an adapter suffix such as "%3" is still accepted.
			if (address.Contains("/"))
				return false;

			return ValidAddress(address);
		}

		/// <summary>
		/// Returns the address portion of a "valid address".  This removes the prefix
		/// length and the adapter (if present).  Only use this if you are dealing
		/// with a mixture of items. If you are unsure if the address has a 
		/// prefix or not, use this method to ensure that one is affixed to it.  Otherwise
		/// just use the regular ipAddr.AddressWithoutPrefix.
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static string AddressWithoutPrefix(string address)
		{
			if (!ValidAddress(address))
				return string.Empty;

			// Takes the first run of word characters, colons and dots. Example: "fe80::1/64%3" gives
			// "fe80::1".
			Match match = Regex.Match(address, @"(?<addr>[\w:.]+)");
			if (match.Success)
			{
				return match.Groups["addr"].Value;
			}

			return string.Empty;
		}

		#endregion
	}
}
