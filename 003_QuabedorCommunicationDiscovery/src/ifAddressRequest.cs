/*
 * Binds a Request to the physical address entry of interface index 1 and returns its value as a
 * hex string instead of the raw octets.
 */
namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// Defines a request for the interface address object on the remote SNMP agent.
    /// </summary>
    public class ifAddressRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.6.1";

        public static string GetId
        {
            get { return ifAddressRequest.OBJECT_ID; }
        }

        public ifAddressRequest( string ipAddress, RequestType queryType, int port, string readCommunity )
            : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = ifAddressRequest.OBJECT_ID;
        }

        public ifAddressRequest( string ipAddress, RequestType requestType, string readCommunity )
            : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = ifAddressRequest.OBJECT_ID;
        }

        internal ifAddressRequest( string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType )
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = ifAddressRequest.OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone( string ipAddress, object objectValue, object objectType )
        {
            ifAddressRequest SysDescRequest = new ifAddressRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            SysDescRequest.SetId(this.Id);
            SysDescRequest.Tag = this.Tag;
            return SysDescRequest;
        }

        /// <summary>
        /// Only the getter changes; the setter stores whatever value the engine or the clone
        /// supplies.
        /// </summary>
        public override object Value
        {
            get
            {
                // Code page 28591 maps each character 0-255 to the byte of the same value; a
                // null or non-string stored value makes this line throw.
                byte[] __value = System.Text.Encoding.GetEncoding(28591).GetBytes((string)base.Value);
                string __hexString = "";

                for (int iPass = 0; iPass < __value.Length; iPass++)
                {
                    // Pads single-digit bytes so that each byte becomes two uppercase hex digits;
                    // for example, bytes 0x00, 0x1A and 0xB3 give 001AB3.
                    __hexString += (__value[iPass] > 0x0f) ? (__value[iPass].ToString("X")) : ("0" + __value[iPass].ToString("X")); 
                }

                return __hexString;
            }
            set
            {
                base.Value = value;
            }
        }
    }
}
