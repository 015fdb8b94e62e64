/*
 * Represents a discovery request for a single fixed object identifier; the constructors differ
 * only in which base overload they call, and CreateUnicastRequestClone turns this request into a
 * unicast one for a specific address.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fingerprint.Core.Discovery
{
	public class SysStatusRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";

		public SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		public SysStatusRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		internal SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Port and read community are inherited from this request; the caller supplies the rest.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			SysStatusRequest request = new SysStatusRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			// SetId makes the clone report the same Id as this request.
			request.SetId(this.Id);
			return request;
		}
	}

}
