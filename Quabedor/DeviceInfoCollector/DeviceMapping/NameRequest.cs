using System.Data.SqlClient;

using Quabedor.Communication;
using Quabedor.Communication.Discovery;


namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	/// <summary>
	/// Request for the printer's device name.
	/// </summary>
	public class NameRequest : Request
	{


		/// <summary>
		/// Static Reference to the Request OID
		/// </summary>
		public const string OBJECT_ID =  "1.3.6.1.4.1.1963.20.10.5.10.0";

		/// <summary>
		/// The object id is assigned after the base constructor, so every instance queries the same
		/// OID whatever the base set.
		/// </summary>
		public NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			:base(ipAddress, queryType, port, readCommunity)  
		{
			// this effectively locks in the object id before anything else happens.
			base.ObjectId = OBJECT_ID;
	
		}

		public NameRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity)
		{
			// this effectively locks in the object id before anything else happens.
			base.ObjectId = OBJECT_ID;	
		}
		/// <summary>
		/// Used for clones, carrying the answer value and type received from the device.
		/// </summary>
		internal NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			:base(ipAddress, queryType, port, readCommunity, objectValue, objectType)  
		{
			// this effectively locks in the object id before anything else happens.
			base.ObjectId = OBJECT_ID;
	
		}


		#region Request Members


		/// <summary>
		/// The clone keeps the port, community and Id of this request, so its answer can be tied
		/// back to the original broadcast request.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			NameRequest request;
			// The clone is always unicast, whatever type this request was.
			request = new NameRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			request.SetId(this.Id);
			return request;
		}
		#endregion
	}
}
