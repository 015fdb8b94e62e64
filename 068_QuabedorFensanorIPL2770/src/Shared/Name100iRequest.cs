/*
 * A Request bound to the fixed object ID in OBJECT_ID. ObjectId is assigned in every constructor
 * after the base constructor has run, so that value always wins.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class Name100iRequest : Request
	{
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.5.2.3.10.901.0";

		public Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : 
			base(ipAddress, queryType, port, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		public Name100iRequest(string ipAddress, RequestType requestType, string readCommunity) :
			base(ipAddress, requestType, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		internal Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : 
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// The copy is always Unicast to the given address, reuses Port and ReadCommunity, carries
		/// the new value and type, and gets this request's Id through SetId.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			Name100iRequest request = new Name100iRequest (ipAddress, Quabedor.Communication.Discovery.RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId (Id);
			return request;
		}

        
	}
}
