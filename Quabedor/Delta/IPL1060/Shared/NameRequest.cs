// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ComRequests.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Communication.Discovery;

namespace Quabedor.Delta.IPL1060.Shared
{
    /// <summary>
    /// Request for the device name at the general configuration OID.
    /// </summary>
    public class NameRequest : Request
    {
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.10.0";

		//---------------------------------------------------------------------

		public NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public NameRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// Keeps the original Id so the reply can be matched to the request that led to this
			// address.
			NameRequest clone = new NameRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			clone.SetId(Id);
			return clone;

		}
    }
}
