/*
 * Defines a Request that always queries the object ID held in OBJECT_ID. Each constructor passes
 * its arguments to the base constructor and only then sets ObjectId, so whatever the base left
 * there is replaced.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2770.Shared
{
	public class InterpreterVersionRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.15.10.1.2.0";

		public InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : 
			base(ipAddress, queryType, port, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		public InterpreterVersionRequest(string ipAddress, RequestType requestType, string readCommunity) :
			base(ipAddress, requestType, readCommunity)
		{
			ObjectId = OBJECT_ID;
		}

		internal InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : 
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Builds a Unicast copy aimed at ipAddress that keeps this request's Port and
		/// ReadCommunity, takes the given value and type, and copies Id through SetId.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			InterpreterVersionRequest request = new Quabedor.Fensanor.IPL2770.Shared.InterpreterVersionRequest (ipAddress, Quabedor.Communication.Discovery.RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId (Id);
			return request;
		}
	}
	}
