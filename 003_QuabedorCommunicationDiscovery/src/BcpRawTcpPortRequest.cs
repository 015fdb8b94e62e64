/*
 * Binds a Request to one fixed scalar object id, the trailing .0 instance. Every constructor sets
 * that id after the base constructor runs, and cloning keeps the type.
 */
namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Defines a request for the raw TCP port object on the remote SNMP agent.
    /// </summary>
    public class BcpRawTcpPortRequest : Request
    {
        /// <summary>
        /// The engine reads this through ObjectId as the object to get.
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

        public static string GetId
        {
            get { return BcpRawTcpPortRequest.OBJECT_ID; }
        }

        public BcpRawTcpPortRequest( string ipAddress, RequestType queryType, int port, string readCommunity )
            : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = BcpRawTcpPortRequest.OBJECT_ID;
        }

        public BcpRawTcpPortRequest( string ipAddress, RequestType requestType, string readCommunity )
            : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = BcpRawTcpPortRequest.OBJECT_ID;
        }

        internal BcpRawTcpPortRequest( string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType )
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = BcpRawTcpPortRequest.OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone( string ipAddress, object objectValue, object objectType )
        {
            // The clone is placed straight on the engine's outgoing reply queue and is never sent,
            // so it only needs to carry the reply data, this request's port and community, and its
            // identity.
            BcpRawTcpPortRequest SysDescRequest = new BcpRawTcpPortRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            SysDescRequest.SetId(this.Id);
            SysDescRequest.Tag = this.Tag;
            return SysDescRequest;
        }
    }
}
