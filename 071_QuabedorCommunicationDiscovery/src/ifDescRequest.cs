namespace Quabedor.Communication.Discovery
{
    /// <summary>
    /// This class is used to promote instead of using a string literal when indicating the object identifier for the ifDesc SNMP object.
    /// </summary>
    public class ifDescRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.2.2.1.2.1";

        public static string GetId
        {
            get { return OBJECT_ID; }
        }

        /// <summary>
        /// Every constructor sets ObjectId, so it matches OBJECT_ID whichever constructor is used.
        /// </summary>
        public ifDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
            :
            base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        public ifDescRequest(string ipAddress, RequestType requestType, string readCommunity)
            :
            base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = OBJECT_ID;
        }

        internal ifDescRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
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
            // ReadCommunity, Id and Tag, and holds the replied value and type.
            ifDescRequest result = new ifDescRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            result.SetId(this.Id);
            result.Tag = this.Tag;
            return result;
        }    
    }
}
