// Joined from 052_QuabedorFensanorIPL2700/src/Shared/ComRequests.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using Quabedor.Communication.Discovery;

namespace Quabedor.Delta.IPL1060.Shared
{
    /// <summary>
    /// SNMP request for the printer's interpreter version; each constructor pins ObjectId to
    /// OBJECT_ID so callers cannot query a different object through this type.
    /// </summary>
    public class InterpreterVersionRequest : Request
    {
		/// <summary>
		/// Sending this OID with a different request class would be handled as that class's reply,
		/// so the constant and class must change together.
		/// </summary>
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.15.10.1.2.0";

		//---------------------------------------------------------------------

		public InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public InterpreterVersionRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// The clone is always unicast but keeps the source's port and read community, so a
			// reply to a broadcast is re-queried at the answering address with the same settings.
			InterpreterVersionRequest clone = new InterpreterVersionRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Copying the Id ties the unicast follow-up to the request that produced it.
			clone.SetId(Id);
			return clone;

		}
    }
}
