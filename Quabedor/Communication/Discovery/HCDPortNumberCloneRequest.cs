/*
 * Defines a Request subtype tied to one SNMP object identifier, which each constructor assigns to
 * ObjectId after the base constructor stores the address, request type and community. SnmpEngine
 * sends that identifier. For broadcast replies it calls CreateUnicastRequestClone, which builds a
 * unicast copy aimed at the replying address with the reply's value and type, the original port
 * and community, and the same Tag and Id.
 */
using System.Collections.Generic;

namespace Quabedor.Communication.Discovery
{
    public class HCDPortNumberCloneRequest : Request
    {
        /// <summary>
        /// Plugin specification FTM: Port number for the HCD "BCP Network Stack" portion of the device
        /// </summary>
        public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.10.1.3.0";

        public HCDPortNumberCloneRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
            :
            base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }
        public HCDPortNumberCloneRequest(string ipAddress, RequestType requestType, string readCommunity)
            :
            base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        internal HCDPortNumberCloneRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
            :
            base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
        {
            HCDPortNumberCloneRequest result = new HCDPortNumberCloneRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            result.Tag = this.Tag;
            result.SetId(this.Id);
            return result;
        }
    }
}
