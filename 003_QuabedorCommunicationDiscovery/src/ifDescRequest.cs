/*
 * Binds a Request to the ifDescr column of the interfaces table. The final .1 selects only
 * interface index 1, so other interfaces on the device are not read.
 */
namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Defines a request for the interface description object on the remote SNMP agent.
    /// </summary>
    public class ifDescRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.2.1";

        public static string GetId
        {
            get { return ifDescRequest.OBJECT_ID; }
        }

        public ifDescRequest( string ipAddress, RequestType queryType, int port, string readCommunity )
            : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = ifDescRequest.OBJECT_ID;
        }

        public ifDescRequest( string ipAddress, RequestType requestType, string readCommunity )
            : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = ifDescRequest.OBJECT_ID;
        }

        internal ifDescRequest( string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType )
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = ifDescRequest.OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone( string ipAddress, object objectValue, object objectType )
        {
            // The clone goes to the replying address as a unicast request with the reply's value,
            // and it shares this request's Id and Tag so the caller can match it to what it
            // queued.
            ifDescRequest SysDescRequest = new ifDescRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            SysDescRequest.SetId(this.Id);
            SysDescRequest.Tag = this.Tag;
            return SysDescRequest;
        }
    }
}
