using System;
using Quabedor.Communication.Discovery;

namespace Quabedor.Fingerprint.Core.Discovery
{
	/// <summary>
	/// This class defines a request to obtain a Logic Firmware "Interpreter Version" from a device that implements the
	/// Quabedor "Interpreter Version" SNMP object identifier.
	/// </summary>
	public class InterpreterVersionRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.15.10.1.2.0";


		/// <summary>
		/// This constructor is used for unicast gets.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="queryType">Must be RequestType.Unicast</param>
		/// <param name="port">161</param>
		/// <param name="readCommunity">"public"</param>
		public InterpreterVersionRequest( string ipAddress, RequestType queryType, int port, string readCommunity ) :
			base( ipAddress, queryType, port, readCommunity )
		{
			base.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// This constructor is used for broadcast gets.
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="requestType"></param>
		/// <param name="readCommunity"></param>
		public InterpreterVersionRequest( string ipAddress, RequestType requestType, string readCommunity ) : base( ipAddress, 
			requestType, readCommunity )
		{
			base.ObjectId = OBJECT_ID;
		}

		internal InterpreterVersionRequest( string ipAddress, RequestType queryType, int port, string readCommunity, 
			object objectValue, object objectType ) : base( ipAddress, queryType, port, readCommunity, objectValue, 
			objectType )
		{
			base.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// Creates a new RequestInterpreterVersion of RequestType.Unicast for the new ipAddress with objectValue.  
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="objectValue"></param>
		/// <param name="objectType"></param>
		/// <returns></returns>
		public override Quabedor.Communication.Discovery.Request CreateUnicastRequestClone( string ipAddress, 
			object objectValue, object objectType )
		{
			InterpreterVersionRequest request = new InterpreterVersionRequest( ipAddress, RequestType.Unicast, Port, 
				ReadCommunity, objectValue, objectType );
			request.SetId( Id );
			return request;
		}
	}
}
