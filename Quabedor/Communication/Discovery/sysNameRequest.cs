using System;

namespace Quabedor.Communication.Discovery
{
	/// <summary>
	/// Summary description for sysNameRequest.
	/// </summary>
	public class sysNameRequest : Request
	{
        /// <summary>
        /// The MIB-II sysName scalar, the agent's administratively assigned name. It may be empty
        /// if the device has none configured.
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.2.1.1.5.0";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="sysNameRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        public sysNameRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
		{
            // Every constructor must set ObjectId, because the base class leaves it null.
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="sysNameRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="requestType">Type of the request</param>
        /// <param name="readCommunity">The read community</param>
        public sysNameRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity)
		{
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        /// <param name="objectValue">The SNMP value type</param>
        /// <param name="objectType">The SNMP object type to get</param>
        internal sysNameRequest(string ipAddress, RequestType queryType, int port, string readCommunity,
            object objectValue, object objectType)
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Always unicast, addressed to the responder, keeping Id and Tag so the reply can be
        /// matched to the original request.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			var request = new sysNameRequest(ipAddress, RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			request.SetId(Id);
			request.Tag = Tag;
			return request;
		}
    }
}
