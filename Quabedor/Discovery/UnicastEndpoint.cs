/*
 * Describes a single address to query, with the community names and port from the base class.
 * Constructors chain from the shortest, each setting one more value, so anything left out keeps
 * the base defaults of public, private and 161.
 */
namespace Quabedor.Discovery
{
	public class UnicastEndpoint : DiscoveryEndpoint
	{
		/// <summary>
		/// UnicastEndpointRange.ToArray fills it through the four-argument constructor. The
		/// discoverer reads it as the destination of each Single request.
		/// </summary>
		string _unicastAddress = "";
		/// <summary>
		/// Creates a default UnicastEndpoint
		/// </summary>
		public UnicastEndpoint(){}
		/// <summary>
		/// Creates a new UnicastEndpoint using the specified address
		/// </summary>
		/// <param name="unicastAddress">The ip address to send requests to</param>
		public UnicastEndpoint(string unicastAddress) : this()
		{
			_unicastAddress = unicastAddress;
		}
		/// <summary>
		/// Creates a new UnicastEndpoint using the specified address and read community name
		/// </summary>
		/// <param name="unicastAddress">The ip address to send requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		public UnicastEndpoint(string unicastAddress, string readCommunity) : this(unicastAddress)
		{
			this.ReadCommunity = readCommunity;
		}
		/// <summary>
		/// Creates a new UnicastEndpoint using the specified address and read/write community names
		/// </summary>
		/// <param name="unicastAddress">The ip address to send requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		public UnicastEndpoint(string unicastAddress, string readCommunity, string writeCommunity) : this(unicastAddress, readCommunity)
		{
			this.WriteCommunity = writeCommunity;
		}
		/// <summary>
		/// Creates a new UnicastEndpoint using the specified address and read/write community names and port
		/// </summary>
		/// <param name="unicastAddress">The ip address to send requests to</param>
		/// <param name="readCommunity">The read community name to use</param>
		/// <param name="writeCommunity">The write community name to use</param>
		/// <param name="port">The port to send requests over</param>
		public UnicastEndpoint(string unicastAddress, string readCommunity, string writeCommunity, int port) : this(unicastAddress, readCommunity, writeCommunity)
		{
			this.Port = port;
		}
		/// <summary>
		/// Gets or sets the destination ip address of the request
		/// </summary>
		public string UnicastAddress
		{
			get{return _unicastAddress;}
			set{_unicastAddress = value;}
		}
	}
}
