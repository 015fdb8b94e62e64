/*
 * A discovery request that always queries the one object identifier in OBJECT_ID. Each constructor
 * hands its arguments to the base Request and then overwrites ObjectId. The unicast clone copies
 * the port, read community, tag and id.
 */
using Quabedor.Communication.Discovery;

namespace Quabedor.HCD.Core.Discovery
{
	public class RTelnetPortRequest : Request
	{
		public const string OBJECT_ID = "1.3.6.1.4.1.1963.20.10.30.10.5.1.3.0";
		
		public RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity)
			: base(ipAddress, queryType, port, readCommunity)
		{
			base.ObjectId = OBJECT_ID;
		}
        
        /// <summary>
        /// Takes no port argument, so the port comes from the base Request.
        /// </summary>
        public RTelnetPortRequest(string ipAddress, RequestType requestType, string readCommunity)
            : base(ipAddress, requestType, readCommunity)
        {
            base.ObjectId = OBJECT_ID;
        }

		/// <summary>
		/// Also takes an object value and type; it is kept internal and used by
		/// CreateUnicastRequestClone.
		/// </summary>
		internal RTelnetPortRequest(string ipAddress, RequestType queryType, int port, string readCommunity, object objectValue, object objectType)
			: base(ipAddress, queryType, port, readCommunity, objectValue, objectType)
		{
			base.ObjectId = OBJECT_ID;
		}

		/// <summary>
		/// The clone is always a unicast request to one address, keeping the original tag and id so
		/// replies can be matched.
		/// </summary>
		public override Request CreateUnicastRequestClone(string ipAddress, object objectValue, object objectType)
		{
			RTelnetPortRequest retval = new RTelnetPortRequest(ipAddress, RequestType.Unicast, this.Port, base.ReadCommunity, objectValue, objectType);
			retval.Tag = base.Tag;
			retval.SetId(base.Id);
			return retval;
		}
	}
}
