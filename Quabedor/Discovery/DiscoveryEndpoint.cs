/*
 * Abstract base for discovery targets, holding the SNMP read and write community names and the
 * port shared by broadcast and unicast endpoints. All three are virtual, so derived endpoints may
 * override them.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	public abstract class DiscoveryEndpoint
	{
		string _readCommunity = "public";
		/// <summary>
		/// Gets or sets the community name used for read operations
		/// </summary>
		public virtual string ReadCommunity
		{
			get{return _readCommunity;}
			set{_readCommunity = value;}
		}
		string _writeCommunity = "private";
		/// <summary>
		/// Gets or sets the community name used for write operations
		/// </summary>
		public virtual string WriteCommunity
		{
			get{return _writeCommunity;}
			set{_writeCommunity = value;}
		}
		/// <summary>
		/// 161 is the standard SNMP agent port.
		/// </summary>
		int _port = 161;
		/// <summary>
		/// Gets or sets the port that requests are to be sent over
		/// </summary>
		public virtual int Port
		{
			get{return _port; }
			set{_port = value; }
		}
	}
}
