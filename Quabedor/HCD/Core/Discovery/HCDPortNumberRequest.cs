/*
 * Queries the HCD port number. Each constructor passes its arguments to the base Request and then
 * sets ObjectId to this class's OBJECT_ID. CreateUnicastRequestClone builds a unicast copy for one
 * address that keeps the port, read community, Tag and Id. DeviceInfo accepts an empty or
 * non-negative answer and marks a negative one as Error.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
    public class HCDPortNumberRequest : Request
    {
        public HCDPortNumberRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public HCDPortNumberRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Internal form used only by the clone, adding the answered value and its type.
        /// </summary>
        internal HCDPortNumberRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            var request = new HCDPortNumberRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            request.Tag = this.Tag;
            // Keeps the original's Id on the clone through SetId.
            request.SetId(base.Id);
            return request;
        }

        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.10.1.3.0";
    }
}
