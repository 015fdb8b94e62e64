/*
 * Defines five discovery requests, each for one fixed object identifier. Between them they cover
 * interpreter version, printer name, remote terminal port and system status. Every constructor
 * passes its arguments to the base Request and then sets ObjectId to the class constant, so all
 * instances of a class query the same identifier. CreateUnicastRequestClone builds a unicast copy
 * for a single address, keeping the port and read community and taking the given value and type.
 * It then copies the original Id, so the copy stays tied to the request it came from.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.TALRETOR.IPL1000.Shared	//For Discovery 
{
	//Custom Request Classes
	#region InterpreterVersionRequest
	public class InterpreterVersionRequest : Request
	{
		/// <summary>
		/// Public, so callers can recognise this identifier in results; every constructor
		/// overwrites ObjectId with it.
		/// </summary>
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.15.10.1.2.0";
		
		public InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Overload without a port; the base Request handles the port.
		/// </summary>
		public InterpreterVersionRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Internal, so requests carrying a value and type are built only within this assembly, as
		/// the clone methods do.
		/// </summary>
		internal InterpreterVersionRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType): base(ipAddress, queryType, port, readCommunity, objectValue, objectType) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Always builds a Unicast request, whatever this request's type, and reuses its Port and
		/// ReadCommunity. SetId gives the clone the original's Id.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			InterpreterVersionRequest InterpreterVersion = new InterpreterVersionRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			InterpreterVersion.SetId(this.Id);
			return InterpreterVersion;
		}
	}
	#endregion

	#region Name100iRequest
	/// <summary>
	/// Follows the same pattern as InterpreterVersionRequest and differs only in OBJECT_ID.
	/// </summary>
	public class Name100iRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.5.2.3.10.901.0";
		
		public Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		public Name100iRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		internal Name100iRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType): base(ipAddress, queryType, port, readCommunity, objectValue, objectType) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Same cloning as above: unicast to the given address, with this Port, ReadCommunity and
		/// Id.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			Name100iRequest Name100i = new Name100iRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			Name100i.SetId(this.Id);
			return Name100i;
		}
	}
	#endregion

	#region NameRequest
	/// <summary>
	/// Same pattern, with its own identifier.
	/// </summary>
	public class NameRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.10.0";
		
		public NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		public NameRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		internal NameRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType): base(ipAddress, queryType, port, readCommunity, objectValue, objectType) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// The clone keeps the original Id so its result matches the originating request.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			NameRequest Name = new NameRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			Name.SetId(this.Id);
			return Name;
		}
	}
	#endregion
	
	#region RTelnetPortRequest
	/// <summary>
	/// Same pattern, with its own identifier.
	/// </summary>
	public class RTelnetPortRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";
		
		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType): base(ipAddress, queryType, port, readCommunity, objectValue, objectType) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// The clone is always Unicast and reuses this Port and ReadCommunity.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			RTelnetPortRequest RTelnetPort = new RTelnetPortRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			RTelnetPort.SetId(this.Id);
			return RTelnetPort;
		}
	}
	#endregion

	#region SysStatusRequest
	/// <summary>
	/// Same pattern, with its own identifier.
	/// </summary>
	public class SysStatusRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";
		
		public SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		public SysStatusRequest(string ipAddress, RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity) 
		{
			this.ObjectId = OBJECT_ID;
		}

		internal SysStatusRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType): base(ipAddress, queryType, port, readCommunity, objectValue, objectType) 
		{
			this.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// The clone keeps the original Id, Port and ReadCommunity and targets the single given
		/// address.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			SysStatusRequest SysStatus = new SysStatusRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			SysStatus.SetId(this.Id);
			return SysStatus;
		}
	}
	#endregion
}
