/*
 * Expands a start and end address into the individual UnicastEndpoint objects between them, each
 * carrying the range's ReadCommunity, WriteCommunity and Port inherited from UnicastEndpoint. The
 * constructors only store the two address strings and chain into one another, each adding one more
 * setting; no parsing happens until ToArray is called. ToArray varies the last octet for IPv4 and
 * the trailing hex digits after the last colon for any other address family.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Class to store a unicast range, i.e. 172.16.50.1 - 172.16.50.90
	/// Useful to load data from config files, etc.
	/// </summary>
	public class UnicastEndpointRange:UnicastEndpoint
	{
		private string _startAddress = "";
		private string _endAddress = "";

		private UnicastEndpointRange():base()
		{
		}
		
		/// <summary>
		/// The addresses are kept exactly as given and not checked here, so a malformed string only
		/// surfaces when ToArray calls IPAddress.Parse, which throws FormatException.
		/// </summary>
		public UnicastEndpointRange(string startAddress, string endAddress):this()
		{
			_startAddress = startAddress;
			_endAddress = endAddress;
		}
		
		/// <summary>
		/// Constructor to use when using SNMPv2. Community is evaluated dynamicly.
		/// </summary>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity):this(startAddress, endAddress)
		{
			ReadCommunity = readCommunity;
		}
		
		/// <summary>
		/// Each longer constructor runs the shorter one first, so its extra value is applied after
		/// the addresses and any read community are already set.
		/// </summary>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity):this(startAddress, endAddress, readCommunity)
		{
			WriteCommunity = writeCommunity;
		}

		/// <summary>
		/// Constructor to use when overriding port number defaults.
		/// </summary>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity, int port):this(startAddress, endAddress, readCommunity, writeCommunity)
		{
			Port = port;
		}
		
		/// <summary>
		/// Returns an array with all the endpoints contained in this range.
		/// </summary>
		public UnicastEndpoint[] ToArray()
		{
			if (IPAddress.Parse(_startAddress).AddressFamily==AddressFamily.InterNetwork)
			{
				byte[] startBytes = IPAddress.Parse(_startAddress).GetAddressBytes();
				byte[] endBytes = IPAddress.Parse(_endAddress).GetAddressBytes();
			

				if (startBytes[0] == endBytes[0] && startBytes[1] == endBytes[1] && startBytes[2] == endBytes[2] && startBytes[3] <= endBytes[3])
				{
					ArrayList list = new ArrayList();

					string firstThreeBytes = startBytes[0].ToString()+"."+startBytes[1].ToString()+"."+startBytes[2].ToString()+".";
					for(int i=startBytes[3]; i<=endBytes[3]; i++)
					{
						list.Add(new UnicastEndpoint(firstThreeBytes+i.ToString(), ReadCommunity, WriteCommunity, Port));
					}
					return (UnicastEndpoint[])list.ToArray(typeof(UnicastEndpoint));
				}
				return new UnicastEndpoint[0];
			}
			else
			{
				int startInt= 0;
				int endInt= 0;
				string startFirstPart;
				string endFirstPart;

				// The test is true when the group after the last colon has at most two characters.
				// For "fe80::1" the single digit 1 becomes the counter and the prefix keeps the
				// colon; for "fe80::1a" the counter is 0x1a (26) with prefix "fe80::"; for a
				// longer group such as "fe80::abcd" the else branch takes the last two characters,
				// giving prefix "fe80::ab" and counter 0xcd (205).
				if (_startAddress.Length < _startAddress.LastIndexOf(":")+4)
				{	
					if (_startAddress[_startAddress.Length-2] == ':')
					{
						startInt = int.Parse(_startAddress[_startAddress.Length-1].ToString(), System.Globalization.NumberStyles.HexNumber);
						startFirstPart = _startAddress.Substring(0,_startAddress.Length-1);
					}
					else
					{
						startInt = int.Parse(_startAddress.Substring(_startAddress.Length-2), System.Globalization.NumberStyles.HexNumber);
						startFirstPart = _startAddress.Substring(0,_startAddress.Length-2);
					}
				}
				else
				{
					startFirstPart = _startAddress.Substring(0,_startAddress.Length-2);
					startInt = int.Parse(_startAddress.Substring(_startAddress.Length-2), System.Globalization.NumberStyles.HexNumber);
				}

				// The end address is split by the same rules, and both must produce identical
				// prefixes for any endpoints to be returned.
				if (_endAddress.Length < _endAddress.LastIndexOf(":")+4)
				{
					if (_endAddress[_endAddress.Length-2] == ':')
					{
						endInt = int.Parse(_endAddress[_endAddress.Length-1].ToString(), System.Globalization.NumberStyles.HexNumber);
						endFirstPart = _endAddress.Substring(0,_endAddress.Length-1);
					}
					else
					{
						endInt = int.Parse(_endAddress.Substring(_endAddress.Length-2), System.Globalization.NumberStyles.HexNumber);
						endFirstPart = _endAddress.Substring(0,_endAddress.Length-2);
					}
				}
				else
				{
					endFirstPart = _endAddress.Substring(0,_endAddress.Length-2);
					endInt = int.Parse(_endAddress.Substring(_endAddress.Length-2), System.Globalization.NumberStyles.HexNumber);
				}
			
				// Equal counters return just the start address unchanged, a rising counter
				// enumerates every value inclusive, and a falling counter or differing prefix
				// falls through to an empty array.
				if (startFirstPart == endFirstPart)
				{
					if (startInt == endInt)
					{
						UnicastEndpoint[] list = new UnicastEndpoint[1]; //Only one IP
						list[0] = new UnicastEndpoint(_startAddress, ReadCommunity, WriteCommunity, Port);
						return list;
					}
					else if (startInt < endInt)
					{
						ArrayList list = new ArrayList();

						for(int i=startInt; i<=endInt; i++)
						{
							// The counter is written back in lowercase hex, so 0x0A becomes "a"; it is
							// padded to two digits when the prefix does not end with a colon.
							list.Add(new UnicastEndpoint(startFirstPart+i.ToString(startFirstPart.EndsWith(":") ? "x" : "x2"), ReadCommunity, WriteCommunity, Port));
						}
						return (UnicastEndpoint[])list.ToArray(typeof(UnicastEndpoint));
					}
				}
				return new UnicastEndpoint[0];
			}
		}
	}
}
