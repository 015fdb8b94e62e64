/*
 * Binds a Request to the sysDescr.0 object of the standard MIB. Every constructor sets the object
 * id after the base constructor, and CreateUnicastRequestClone keeps the type, so each reply to a
 * broadcast arrives as a SysDescRequest.
 */
namespace Quabedor.Communication.Discovery
{
    #region SysDescRequest

    /// <summary>
    /// Defines a request for the sysdesc.0 object on the remote SNMP agent.
    /// </summary>
    public class SysDescRequest : Request
    {
        public const string OBJECT_ID = "1.3.6.1.2.1.1.1.0";

        public static string GetId
        {
            get { return SysDescRequest.OBJECT_ID; }
        }

        public SysDescRequest( string ipAddress, RequestType queryType, int port, string readCommunity )
            : base(ipAddress, queryType, port, readCommunity)
        {
            this.ObjectId = SysDescRequest.OBJECT_ID;
        }

        public SysDescRequest( string ipAddress, RequestType requestType, string readCommunity )
            : base(ipAddress, requestType, readCommunity)
        {
            this.ObjectId = SysDescRequest.OBJECT_ID;
        }

        internal SysDescRequest( string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType )
            : base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
        {
            this.ObjectId = SysDescRequest.OBJECT_ID;
        }

        public override Request CreateUnicastRequestClone( string ipAddress, object objectValue, object objectType )
        {
            // Copies the port and community from this request and takes the address, value and
            // type from the reply; SetId and Tag let the caller trace the reply back to its
            // original request.
            SysDescRequest SysDescRequest = new SysDescRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
            SysDescRequest.SetId(this.Id);
            SysDescRequest.Tag = this.Tag;
            return SysDescRequest;
        }
    }

    #endregion SysDescRequest
}
