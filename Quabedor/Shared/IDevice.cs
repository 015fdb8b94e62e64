/*
 * A device as a UI element: model, firmware, working directory, status and id, a settable
 * connection, and an OnChange event carrying plain EventArgs.
 */
using System;

namespace Quabedor.Shared
{
	public interface IDevice : IUiElement
	{
		// Events
		event ChangeEventHandler OnChange;

		// Required Properties
		string Model {get;}
		string Firmware {get;}
		string WorkingDirectory {get;}
		IDeviceInfo DeviceInfo  {get;}
		string Status {get;}
		string Id {get;}
		void SetConnection(IConnectionInfo connection);	
		IConnectionInfo CurrentConnection	{	get;}
	}

	public delegate void ChangeEventHandler(object sender, EventArgs e);
}
