using System;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Reads one object under the private enterprises branch (1.3.6.1.4.1). Only agents that
    /// implement that MIB return a value for it.
    /// </summary>
    public class BcpRawTcpPortRequest : Request
    {
        /// <summary>
        /// The trailing .0 selects the scalar instance. The manager's cache keys begin with this
        /// string, so changing it keeps old and new replies apart.
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BcpRawTcpPortRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        public BcpRawTcpPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            // Every constructor must set ObjectId, because the base class leaves it null.
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BcpRawTcpPortRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="requestType">Type of the request</param>
        /// <param name="readCommunity">The read community</param>
        public BcpRawTcpPortRequest(string ipAddress, RequestType requestType, string readCommunity)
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
        internal BcpRawTcpPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity,
            object objectValue, object objectType)
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// The clone is always unicast and keeps Id and Tag, so callers can link each responder
        /// back to the request they queued. Port and community are copied from this instance.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            var clone = new BcpRawTcpPortRequest(ipAddress, RequestType.Unicast, Port, ReadCommunity, objectValue,
                objectType);
            clone.SetId(Id);
            clone.Tag = Tag;
            return clone;
        }
    }
}
