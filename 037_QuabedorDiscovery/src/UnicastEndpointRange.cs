/*
 * Describes a span of addresses to query one by one and expands it into single endpoints that
 * share the range's community names and port. Only the last octet may vary: the first three octets
 * must match and the start must not exceed the end. Otherwise ToArray returns an empty array and
 * the discoverer queues nothing. The range inherits from UnicastEndpoint, but its own
 * UnicastAddress is not read by the range form of GetDevices.
 */
using System.Collections;
using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	public class UnicastEndpointRange : UnicastEndpoint
	{
		string _startAddress = "";
		string _endAddress = "";

		/// <summary>
		/// Private, so a range can only be made with both ends given.
		/// </summary>
		private UnicastEndpointRange() : base(){}
		/// <summary>
		/// Creates a new UnicastEndpointRange using the specified start and end addresses
		/// </summary>
		/// <param name="startAddress">The ip address to start polling on</param>
		/// <param name="endAddress">The ip address to end polling on</param>
		public UnicastEndpointRange(string startAddress, string endAddress) : this()
		{
			_startAddress = startAddress;
			_endAddress = endAddress;
		}
		/// <summary>
		/// Creates a new UnicastEndpointRange using the specified start and end addresses and read community name
		/// </summary>
		/// <param name="startAddress">The ip address to start polling on</param>
		/// <param name="endAddress">The ip address to end polling on</param>
		/// <param name="readCommunity">The read community name to use</param>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity) : this(startAddress, endAddress)
		{
			this.ReadCommunity = readCommunity;
		}
		/// <summary>
		/// Creates a new UnicastEndpointRange using the specified start and end addresses and read and write community names
		/// </summary>
		/// <param name="startAddress">The ip address to start polling on</param>
		/// <param name="endAddress">The ip address to end polling on</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity) : this(startAddress, endAddress, readCommunity)
		{
			this.WriteCommunity = writeCommunity;
		}
		/// <summary>
		/// Creates a new UnicastEndpointRange using the specified start and end addresses and read and write community names and port
		/// </summary>
		/// <param name="startAddress">The ip address to start polling on</param>
		/// <param name="endAddress">The ip address to end polling on</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		/// <param name="port">The port to send the requests over</param>
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity, int port) : this(startAddress, endAddress, readCommunity, writeCommunity)
		{
			this.Port = port;
		}

		/// <summary>
		/// Converts the range into an array of UnicastEndpoints
		/// </summary>
		public UnicastEndpoint[] ToArray()
		{
			// IPAddress.Parse throws a FormatException on a malformed address. Only the first four
			// address bytes are compared below.
			byte[] startBytes = System.Net.IPAddress.Parse(_startAddress).GetAddressBytes();
			byte[] endBytes = System.Net.IPAddress.Parse(_endAddress).GetAddressBytes();

			if(startBytes[0] == endBytes[0] && startBytes[1] == endBytes[1] && startBytes[2] == endBytes[2] && startBytes[3] <= endBytes[3])
			{
				ArrayList addresses = new ArrayList();
				string baseAddr = startBytes[0].ToString() + "." + startBytes[1].ToString() + "." + startBytes[2].ToString() + ".";

				for(int x = startBytes[3]; x <= endBytes[3]; x++)
				{
					addresses.Add(new UnicastEndpoint(baseAddr + x.ToString(), this.ReadCommunity, this.WriteCommunity, this.Port));
				}

				return (UnicastEndpoint[])addresses.ToArray(typeof(UnicastEndpoint));
			}
			else
			{
				UnicastEndpoint[] addresses = new UnicastEndpoint[0];
				return addresses;
			}
		}
	}
}
