/*
 * Builds discovery requests that always query one fixed object identifier, and makes unicast
 * copies of them addressed to one device. Every constructor assigns OBJECT_ID to the base
 * ObjectId, so a caller can't pick another identifier.
 */
using System;
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
	public class SysStatusRequest : Quabedor.Communication.Discovery.Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.5.6.0";

		public SysStatusRequest(string ipAddress, Quabedor.Communication.Discovery.RequestType queryType, int port, string readCommunity) : base(ipAddress, queryType, port, readCommunity)
		{
			base.ObjectId = OBJECT_ID;
		}

		public SysStatusRequest(string ipAddress, Quabedor.Communication.Discovery.RequestType requestType, string readCommunity) : base(ipAddress, requestType, readCommunity)
		{
			base.ObjectId = OBJECT_ID;
		}

		// set up internal constructors for reinstantiation by unicast clone function (ONLY used internally to parse data from clones into field types)
		internal SysStatusRequest(string ipAddress, Quabedor.Communication.Discovery.RequestType queryType, int port, string readCommunity, Object objectValue, Object objectType) :
			base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			base.ObjectId = OBJECT_ID;
		}		

		/// <summary>
		/// The clone is forced to Unicast and takes the new address, value and type. Port, read
		/// community and Tag are copied from this request, and SetId gives it the same Id as the
		/// original.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			SysStatusRequest one = new SysStatusRequest(ipAddress, RequestType.Unicast, this.Port, this.ReadCommunity, objectValue, objectType);
			one.Tag = this.Tag;
			one.SetId(this.Id);
			return one;
		}
	}
	
}
