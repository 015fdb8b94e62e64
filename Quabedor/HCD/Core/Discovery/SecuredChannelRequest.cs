/*
 * Queries the secured channel state. Each constructor passes its arguments to the base Request and
 * then sets ObjectId to this class's OBJECT_ID. CreateUnicastRequestClone makes a unicast copy for
 * one address that keeps the port, read community, Tag and Id. DeviceInfo maps an answer of 1 to
 * Enabled, 2 to Disabled, and anything else to Unsupported.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
    public class SecuredChannelRequest : Request
    {
        public SecuredChannelRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public SecuredChannelRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Internal form used by the clone to carry the answered value and its type.
        /// </summary>
        internal SecuredChannelRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            SecuredChannelRequest request = new SecuredChannelRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            request.Tag = this.Tag;
            // SetId gives the clone the original's Id, so the two share one identity.
            request.SetId(base.Id);
            return request;
        }

        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.10.1.2.0";
    }
}
