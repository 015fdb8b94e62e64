/*
 * Defines five Request subclasses that differ only in the fixed dotted object identifier each one
 * asks for. Every constructor passes its arguments to the matching Request base constructor, then
 * sets ObjectId to the class's OBJECT_ID constant, so the identifier is assigned after the base
 * constructor has run. CreateUnicastRequestClone builds a new instance of the same class with
 * RequestType.Unicast, the caller's address, value and type, and this request's Port and
 * ReadCommunity. It then copies this request's Id onto the clone with SetId. The internal
 * six-argument constructor is what lets that clone path pass objectValue and objectType, which the
 * public constructors do not accept.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2700.Shared
{
    /// <summary>
    /// Request whose ObjectId is set to OBJECT_ID by each of its three constructors, whichever base
    /// overload is used.
    /// </summary>
    public class InterpreterVersionRequest : Request
    {
		/// <summary>
		/// Dotted identifier copied into ObjectId by every constructor, so changing it changes what
		/// every instance and every clone of this class asks for.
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
			// The clone is always Unicast, whatever this request's own type, and it keeps Port and
			// ReadCommunity but takes the address, value and type from the caller.
			InterpreterVersionRequest clone = new InterpreterVersionRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Gives the clone this request's Id, so both carry the same identity; without this
			// call the clone keeps whatever Id its own construction produced.
			clone.SetId(Id);
			return clone;

		}
    }

    /// <summary>
    /// Same shape as InterpreterVersionRequest; only the OBJECT_ID value differs.
    /// </summary>
    public class Name100iRequest : Request
    {
		/// <summary>
		/// Assigned to ObjectId in each constructor below.
		/// </summary>
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.5.2.3.10.901.0";

		//---------------------------------------------------------------------

		public Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public Name100iRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// Uses the internal constructor, the only one here that accepts objectValue and
			// objectType.
			Name100iRequest clone = new Name100iRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Copies the Id so the clone and this request share it.
			clone.SetId(Id);
			return clone;

		}
    }

    /// <summary>
    /// Same shape as the other request classes, with its own OBJECT_ID.
    /// </summary>
    public class NameRequest : Request
    {
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.10.0";

		//---------------------------------------------------------------------

		public NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public NameRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// A broadcast or unicast original yields a Unicast clone aimed at the given address.
			NameRequest clone = new NameRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Without SetId the clone would not carry this request's Id.
			clone.SetId(Id);
			return clone;

		}
    }

    /// <summary>
    /// Same shape as the other request classes, with its own OBJECT_ID.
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
			// Port and ReadCommunity come from this instance, and the rest comes from the
			// arguments.
			RTelnetPortRequest clone = new RTelnetPortRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Keeps the original Id on the clone.
			clone.SetId(Id);
			return clone;

		}
    }

    /// <summary>
    /// Same shape as the other request classes, with its own OBJECT_ID.
    /// </summary>
    public class SysStatusRequest : Request
    {
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";

		//---------------------------------------------------------------------

		public SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity) { ObjectId = OBJECT_ID; }


		//---------------------------------------------------------------------

		public SysStatusRequest(string ipAddress, RequestType requestType, string readCommunity)
			: base(ipAddress, requestType, readCommunity) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		internal SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType) { ObjectId = OBJECT_ID; }

		//---------------------------------------------------------------------

		public override Request CreateUnicastRequestClone(string ipAddress,
			object objectValue, object objectType)
		{
			// Built through the internal constructor so that the value and type fields can be set.
			SysStatusRequest clone = new SysStatusRequest(ipAddress,
				RequestType.Unicast, Port, ReadCommunity, objectValue, objectType);
			// Shares this request's Id with the clone.
			clone.SetId(Id);
			return clone;

		}
    }
}
