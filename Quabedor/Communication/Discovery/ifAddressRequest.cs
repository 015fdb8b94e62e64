using System;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Reads the MIB-II ifPhysAddress of interface index 1. The last sub-identifier is the ifIndex.
    /// </summary>
    public class ifAddressRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.6.1";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ifAddressRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="queryType">Query type of unicast or broadcast</param>
        /// <param name="port">The port</param>
        /// <param name="readCommunity">The read community</param>
        public ifAddressRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ifAddressRequest"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address</param>
        /// <param name="requestType">Type of the request</param>
        /// <param name="readCommunity">The read community</param>
        public ifAddressRequest(string ipAddress, RequestType requestType, string readCommunity)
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
        internal ifAddressRequest(string ipAddress, RequestType queryType, int port, string readCommunity,
            object objectValue, object objectType)
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Builds the clone from the raw value, so hex conversion happens only when Value is read.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            var request = new ifAddressRequest(ipAddress, RequestType.Unicast, Port, ReadCommunity, objectValue,
                objectType);
            request.SetId(Id);
            request.Tag = Tag;
            return request;
        }

        /// <summary>
        /// Gets and sets the value for an engine request
        /// </summary>
        public override object Value
        {
            get
            {
                // The stored value must be a string. A null throws ArgumentNullException and any
                // other type throws InvalidCastException. Code page 28591 maps each character
                // 0-255 to the byte of the same value.
                var byteRep = System.Text.Encoding.GetEncoding(28591).GetBytes((string) base.Value);
                var str = "";
                for (var i = 0; i < byteRep.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits with no separator. For example,
                    // bytes 0x00, 0x1A and 0xFF give "001AFF".
                    str += byteRep[i] > 15 ? byteRep[i].ToString("X") : "0" + byteRep[i].ToString("X");
                }
                return str;
            }
            // The raw value is stored unchanged, and the getter converts it again on every read.
            set { base.Value = value; }
        }
    }
}
