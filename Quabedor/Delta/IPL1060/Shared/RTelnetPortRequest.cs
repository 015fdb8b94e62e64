// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ComRequests.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Communication.Discovery;

namespace Quabedor.Delta.IPL1060.Shared
{
    /// <summary>
    /// Request for the reverse telnet port configured on the printer.
    /// </summary>
    public class RTelnetPortRequest : Request
    {
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";

		//---------------------------------------------------------------------

		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// The SNMP port passed on is the one this request used, not the telnet port being
			// read.
			RTelnetPortRequest clone = new RTelnetPortRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			clone.SetId(Id);
			return clone;

		}
    }
}
