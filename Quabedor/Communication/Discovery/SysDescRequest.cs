using System;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Summary description for SysDescRequest.
    /// </summary>
    public class SysDescRequest : Request
    {
        /// <summary>
        /// The MIB-II sysDescr scalar. Every SNMP agent is expected to answer it, which makes it
        /// suitable for broadcast discovery.
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.2.1.1.1.0";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SysDescRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        public SysDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            // Every constructor must set ObjectId, because the base class leaves it null. The
            // manager's cache keys begin with this string.
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SysDescRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="requestType">Type of the request</param>
        /// <param name="readCommunity">The read community</param>
        public SysDescRequest(string ipAddress, RequestType requestType, string readCommunity)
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
        internal SysDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity,
            object objectValue, object objectType)
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Always unicast, addressed to the responder. Id and Tag are copied so callers can tie
        /// each device back to the broadcast they queued.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            var request = new SysDescRequest(ipAddress, RequestType.Unicast, Port, ReadCommunity, objectValue,
                objectType);
            request.SetId(Id);
            request.Tag = Tag;
            return request;
        }
    }

}
