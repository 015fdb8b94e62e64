using System.Text;

namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// This class is used to promote instead of using a string literal when indicating the object identifier for the ifAddress SNMP object.
    /// </summary>
    public class ifAddressRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.6.1";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        public ifAddressRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
            :
            base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public ifAddressRequest(string ipAddress, RequestType requestType, string readCommunity)
            :
            base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        internal ifAddressRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            :
            base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// Creates a unicast request from either a unicast or a broadcast request.
        /// </summary>
        /// <returns>A unicast request.</returns>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            // The clone is always unicast and addressed to the replying device. It keeps Port,
            // ReadCommunity, Id and Tag.
            ifAddressRequest result = new ifAddressRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            result.SetId(this.Id);
            result.Tag = this.Tag;
            return result;
        }

        /// <summary>
        /// Gets the value of the "ifAddress" property.  This value identifies the physical address of this device.
        /// </summary>
        public override object Value
        {
            // The stored value must be a string, because it is cast. Each Latin-1 byte becomes two
            // uppercase hex digits, and bytes below 16 get a leading zero. For example, bytes 10
            // and 200 give "0AC8".
            get
            {
                // Special conversion required for this value.
                byte[] bytes = Encoding.GetEncoding(28591).GetBytes((string)base.Value);
                string hex = "";
                for (int i = 0; i < bytes.Length; i++)
                    hex += bytes[i] > 15 ? (bytes[i]).ToString("X") : "0" + (bytes[i]).ToString("X");
                return hex;
            }
            // Stores the value unconverted, because only the getter formats it. Every read
            // re-encodes the stored string.
            set
            {
                base.Value = value;
            }
        }    
    }
}
