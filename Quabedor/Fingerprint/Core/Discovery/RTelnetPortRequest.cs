/*
 * Defines a discovery request pinned to one fixed object identifier, set in all three constructors
 * after the base class is initialised; a unicast clone can be derived for any address, carrying
 * over this request's settings and Id.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fingerprint.Core.Discovery
{
	public class RTelnetPortRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity)
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Passes objectValue and objectType through to the base; CreateUnicastRequestClone uses
		/// this overload to seed the clone.
		/// </summary>
		internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			this.ObjectId = OBJECT_ID;
		}

		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			RTelnetPortRequest request = new RTelnetPortRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			request.SetId(this.Id);
			return request;
		}
	}

}
