using System;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Reads the MIB-II ifDescr of interface index 1. The last sub-identifier is the ifIndex, so
    /// other interfaces need another object id.
    /// </summary>
    public class ifDescRequest : Request
    {
        /// <summary>
        /// The manager's cache and duplicate keys start with this string.
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.2.1";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ifDescRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        public ifDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ifDescRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="requestType">Type of the request</param>
        /// <param name="readCommunity">The read community</param>
        public ifDescRequest(string ipAddress, RequestType requestType, string readCommunity)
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
        internal ifDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity,
            object objectValue, object objectType)
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Always unicast, addressed to the responder. Id and Tag carry over so the reply can be
        /// matched to the original request.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            var request = new ifDescRequest(ipAddress, RequestType.Unicast, Port, ReadCommunity, objectValue,
                objectType);
            request.SetId(Id);
            request.Tag = Tag;
            return request;
        }
    }
}
