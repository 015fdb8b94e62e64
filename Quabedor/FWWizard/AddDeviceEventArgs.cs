#region Using directives

using System;

using Quabedor.Shared;
#endregion

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for AddDeviceEventArgs.
	/// </summary>
	public class AddDeviceEventArgs : System.EventArgs
	{
		private IConnectionInfo _connection; // the connection object to the printer Add
		private IDeviceInfo _device; // the printer object that we want to add to the device tree
		/// <summary>
		/// This is kept apart from DeviceInfo, so setting either one leaves the other as it was.
		/// </summary>
		private IDeviceInfo _newdevice; // the new device 
		private string _nodeid; // the Node

		/// <summary>
		/// All four values start as null. The raiser fills them in through the setters, and nothing
		/// here checks that any of them was assigned.
		/// </summary>
		public AddDeviceEventArgs()
		{
		}

		/// <summary>
		/// The connection object of the printer
		/// </summary>
		public IConnectionInfo ConnectionInfo
		{
			get
			{
				return this._connection;
			}
			set
			{
				this._connection = value;
			}
		}

		/// <summary>
		/// The IDeviceInfo of the device being added.
		/// </summary>
		public IDeviceInfo DeviceInfo
		{
			get
			{
				return this._device;
			}
			set
			{
				this._device = value;
			}
		}

		/// <summary>
		/// The new device that has been added.
		/// </summary>
        public IDeviceInfo NewDeviceInfo
		{
			get
			{
				return this._newdevice;
			}
			set
			{
				this._newdevice = value;
			}
		}

		/// <summary>
		/// The node used to add the device.
		/// </summary>
		public string NodeId
		{
			get
			{
				return this._nodeid;
			}
			set
			{
				this._nodeid = value;
			}
		}
	}
}
