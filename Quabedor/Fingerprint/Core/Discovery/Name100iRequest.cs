/*
 * Describes one discovery query tied to a single fixed object identifier: every constructor sets
 * ObjectId to OBJECT_ID after the base constructor runs, and the clone method builds a unicast
 * copy aimed at another address.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fingerprint.Core.Discovery
{
	public class Name100iRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.5.2.3.10.901.0";

		public Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		public Name100iRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		internal Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			this.ObjectId = OBJECT_ID;
		}

		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			// Port and read community come from this request, while the address, value and type
			// come from the caller.
			Name100iRequest request = new Name100iRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			// SetId copies this request's Id onto the clone, so both report the same Id.
			request.SetId(this.Id);
			return request;
		}
	}

}
