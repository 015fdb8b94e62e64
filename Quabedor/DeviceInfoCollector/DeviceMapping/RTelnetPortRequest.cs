using Quabedor.Communication.Discovery;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	/// <summary>
	/// This is the RTelnet Port Engine Get Request class. 
	/// This is applied directly from the Disco object model.
	/// </summary>
	public class RTelnetPortRequest : Quabedor.Communication.Discovery.Request
	{
		/// <summary>
		/// Every constructor assigns this object ID, so the query target never depends on which
		/// overload was used.
		/// </summary>
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";
		/// <summary>
		/// Initializes a new instance of the <see cref="Quabedor.DeviceInfoCollector.DeviceMapping.RTelnetPortRequest"/> class.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="queryType"></param>
		/// <param name="port"></param>
		/// <param name="readCommunity"></param>
		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
		{
			this.ObjectId = RTelnetPortRequest.OBJECT_ID;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Quabedor.DeviceInfoCollector.DeviceMapping.RTelnetPortRequest"/> class.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="requestType"></param>
		/// <param name="readCommunity"></param>
		public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
		{
			this.ObjectId = RTelnetPortRequest.OBJECT_ID;
		}

        // Used when the request has already returned a value.
        internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = RTelnetPortRequest.OBJECT_ID;
        }

		/// <summary>
		/// Creates a unique cloned request used for unicast processing.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			// The clone is always unicast and keeps this request's port and community. Only the
			// address and the answer change.
			RTelnetPortRequest request = new RTelnetPortRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			// Copying the Id lets the clone's answer be matched back to the original request.
			request.SetId(this.Id);
			return request;
		}
	}

	/// <summary>
	/// This is the Sys module Get Request class. 
	/// This is applied directly from the Disco object model.
	/// </summary>
	public class SysStatusRequest : Quabedor.Communication.Discovery.Request
	{
		/// <summary>
		/// Every constructor assigns this object ID, so the query target never depends on which
		/// overload was used.
		/// </summary>
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Quabedor.DeviceInfoCollector.DeviceMapping.SysStatusRequest"/> class.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="queryType"></param>
		/// <param name="port"></param>
		/// <param name="readCommunity"></param>
		public SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
		{
			this.ObjectId = SysStatusRequest.OBJECT_ID;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Quabedor.DeviceInfoCollector.DeviceMapping.SysStatusRequest"/> class.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="requestType"></param>
		/// <param name="readCommunity"></param>
		public SysStatusRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
		{
			this.ObjectId = SysStatusRequest.OBJECT_ID;
		}

		// Used when the request has already returned a value.
        internal SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = SysStatusRequest.OBJECT_ID;
        }

		/// <summary>
		/// Creates a unique cloned request used for unicast processing.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			// The clone is always unicast and keeps this request's port and community. Only the
			// address and the answer change.
			SysStatusRequest request = new SysStatusRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			// Copying the Id lets the clone's answer be matched back to the original request.
			request.SetId(this.Id);
			return request;
		}
	}
}
