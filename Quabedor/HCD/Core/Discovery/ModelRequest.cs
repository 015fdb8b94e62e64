/*
 * Queries the device model. Each constructor passes its arguments to the base Request and then
 * sets ObjectId to this class's OBJECT_ID. CreateUnicastRequestClone builds a unicast copy for one
 * address that keeps the port, read community, Tag and Id and carries the given value and type.
 * DeviceInfo accepts any model answer.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
    public class ModelRequest : Request
    {
        public ModelRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public ModelRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Internal form used by the clone to pass the answered value and type.
        /// </summary>
        internal ModelRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            ModelRequest request = new ModelRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            request.Tag = this.Tag;
            // Copies the original's Id onto the clone.
            request.SetId(base.Id);
            return request;
        }

        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.4.0";
    }
}
