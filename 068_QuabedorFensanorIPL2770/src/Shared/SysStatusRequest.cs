/*
 * A Request tied to the object ID in OBJECT_ID. Its constructors pass everything to the base
 * constructor and then set ObjectId, so the constant is what gets queried.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class SysStatusRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";

		public SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : 
			base(ipAddress, queryType, port, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		public SysStatusRequest(string ipAddress, RequestType requestType, string readCommunity) :
			base(ipAddress, requestType, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		internal SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : 
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Creates a Unicast copy to ipAddress with this request's Port, ReadCommunity and Id (set
		/// by SetId), carrying the given value and type.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			SysStatusRequest request = new SysStatusRequest (ipAddress, Quabedor.Communication.Discovery.RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId (Id);
			return request;
		}
	}
	}
