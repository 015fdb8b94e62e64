/*
 * Describes a broadcast target for discovery: the address that queries go to, plus the community
 * names and port from the base class. Each longer constructor chains to the next shorter one and
 * then sets one more value, so anything left out keeps the base defaults.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	public class BroadcastEndpoint : DiscoveryEndpoint
	{
		string _broadcastAddress = System.Net.IPAddress.Broadcast.ToString();
		/// <summary>
		/// Creates a default BroadcastEndpoint
		/// </summary>
		public BroadcastEndpoint(){}
		/// <summary>
		/// Creates a new BroadcastEndpoint with a specified broadcast address
		/// </summary>
		/// <param name="broadcastAddress">The broadcast address to send the requests to</param>
		public BroadcastEndpoint(string broadcastAddress) : this()
		{
			// The string is kept as given and is not parsed here.
			_broadcastAddress = broadcastAddress;
		}
		/// <summary>
		/// Creates a new BroadcastEndpoint with a specified broadcast address and read community
		/// </summary>
		/// <param name="broadcastAddress">The broadcast address to send the requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		public BroadcastEndpoint(string broadcastAddress, string readCommunity) : this(broadcastAddress)
		{
			this.ReadCommunity = readCommunity;
		}
		/// <summary>
		/// Creates a new BroadcastEndpoint with a specified broadcast address, read and write community names
		/// </summary>
		/// <param name="broadcastAddress">The broadcast address to send the requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		public BroadcastEndpoint(string broadcastAddress, string readCommunity, string writeCommunity) : this(broadcastAddress, readCommunity)
		{
			this.WriteCommunity = writeCommunity;
		}
		/// <summary>
		/// Creates a new BroadcastEndpoint with a specified broadcast address, read and write community names and port
		/// </summary>
		/// <param name="broadcastAddress">The broadcast address to send the requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		/// <param name="port">The port to send the requests over</param>
		public BroadcastEndpoint(string broadcastAddress, string readCommunity, string writeCommunity, int port) : this(broadcastAddress, readCommunity, writeCommunity)
		{
			this.Port = port;
		}
		/// <summary>
		/// Gets or sets the broadcast address to send requests to
		/// </summary>
		public string BroadcastAddress
		{
			get{return _broadcastAddress;}
			set{_broadcastAddress = value;}
		}
	}
}
