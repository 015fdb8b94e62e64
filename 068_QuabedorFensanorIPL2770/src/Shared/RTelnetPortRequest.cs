/*
 * Wraps a Request that always targets the object ID in OBJECT_ID. Every constructor hands its
 * arguments to the base and sets ObjectId afterwards, replacing any earlier value.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class RTelnetPortRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : 
			base(ipAddress, queryType, port, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity) :
			base(ipAddress, requestType, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : 
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Returns a Unicast clone for ipAddress that keeps Port and ReadCommunity, takes
		/// objectValue and objectType, and shares this request's Id through SetId.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			RTelnetPortRequest request = new RTelnetPortRequest (ipAddress, Quabedor.Communication.Discovery.RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId (Id);
			return request;
		}
	}
	}
