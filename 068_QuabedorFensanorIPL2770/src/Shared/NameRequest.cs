/*
 * A Request whose ObjectId is forced to OBJECT_ID. Each constructor forwards its arguments
 * unchanged to the base and then overwrites ObjectId.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class NameRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.10.0";

		public NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : 
			base(ipAddress, queryType, port, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		public NameRequest(string ipAddress, RequestType requestType, string readCommunity) :
			base(ipAddress, requestType, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		internal NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : 
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Produces a Unicast request to ipAddress with the same Port, ReadCommunity and Id (via
		/// SetId), plus the supplied value and type, so it targets the same object ID.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			NameRequest request = new NameRequest (ipAddress, Quabedor.Communication.Discovery.RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId (Id);
			return request;
		}
	}
	}
