/*
 * Builds requests for one fixed SNMP object identifier, which every constructor writes into
 * ObjectId, so SnmpEngine queries the same object whichever constructor is used. The four-argument
 * constructor replaces the base default port of 161, and the three-argument one keeps it.
 * CreateUnicastRequestClone turns a broadcast reply into a unicast request for the replying
 * address, carrying over the value, type, port, community, Tag and Id.
 */
namespace Quabedor.Communication.Discovery
{
    public class SecuredChannelCloneRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.10.1.2.0";

        public SecuredChannelCloneRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
            :
            base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }
        public SecuredChannelCloneRequest(string ipAddress, RequestType requestType, string readCommunity)
            :
            base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        internal SecuredChannelCloneRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            :
            base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            SecuredChannelCloneRequest result = new SecuredChannelCloneRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            result.Tag = this.Tag;
            result.SetId(this.Id);
            return result;
        }
    }
}
