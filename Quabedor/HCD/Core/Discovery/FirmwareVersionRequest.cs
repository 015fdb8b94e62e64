/*
 * Queries the firmware version. Each constructor passes its arguments to the base Request and then
 * sets ObjectId to this class's OBJECT_ID, so every instance asks for that one identifier.
 * CreateUnicastRequestClone makes a copy aimed at a single address that keeps the port, read
 * community, Tag and Id and carries the given value and type. DeviceInfo reports the answer as
 * firmware, always with Success.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
    public class FirmwareVersionRequest : Request
    {
        public FirmwareVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public FirmwareVersionRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Internal form used by the clone to carry the answered value and its type.
        /// </summary>
        internal FirmwareVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType) : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            FirmwareVersionRequest request = new FirmwareVersionRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            request.Tag = this.Tag;
            // SetId copies the original's Id, so the clone and its source share one identity.
            request.SetId(base.Id);
            return request;
        }

        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.3.0";
    }
}
