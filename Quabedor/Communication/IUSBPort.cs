using System;

namespace Quabedor.Communication
{
	/// <summary>
	/// USB port identified by VID/PID and CPU. DataSent fires once the query has been submitted,
	/// before any reply arrives.
	/// </summary>
	interface IUSBPort : IPort
    {
        /// <summary>
        /// Called when data has been sent.
        /// </summary>
        event System.EventHandler DataSent;

        string VidPid { get; set;}
		string CPU {get;set;}
    }
}
