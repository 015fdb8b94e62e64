/*
 * Defines a Request subtype that asks for one fixed SNMP object, whose identifier every
 * constructor writes into ObjectId after the base constructor has stored the address, request
 * type, community and, where given, the port and value. SnmpEngine sends ObjectId in its get
 * request. For broadcast replies it calls CreateUnicastRequestClone to turn each answering address
 * into its own unicast request that keeps the original Id and Tag.
 */
namespace Quabedor.Communication.Discovery
{
    public class BcpRawTcpPortRequest : Request
    {
        /// <summary>
        /// Plugin specification FTM: Port number for the HCD "BCP Network Stack" portion of the device
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

        /// <summary>
        /// Exposes the object identifier without an instance; it is the same value each constructor
        /// assigns.
        /// </summary>
        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        public BcpRawTcpPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
            :
            base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }
        public BcpRawTcpPortRequest(string ipAddress, RequestType requestType, string readCommunity)
            :
            base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        internal BcpRawTcpPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            :
            base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        /// <summary>
        /// The clone reuses Port and ReadCommunity and copies Id and Tag, so it reports the same Id
        /// as the broadcast that produced it.
        /// </summary>
        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            BcpRawTcpPortRequest result = new BcpRawTcpPortRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity,objectValue, objectType);
            result.SetId(this.Id);
            result.Tag = this.Tag;
            return result;
        }
    }
}
