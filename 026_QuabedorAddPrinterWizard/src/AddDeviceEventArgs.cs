/*
 * Carries a printer's connection settings, device description, whether it is already managed, and
 * its signature as plain settable properties that nothing validates.
 */
using System;
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for AddDeviceEventArgs.
	/// </summary>
	public class AddDeviceEventArgs : EventArgs
	{
		// -------------------------------------------------------------
		// Private members
		private IConnectionInfo _connection;
		private IDeviceInfo _device;
		private bool _managedDevice = false;
		/// <summary>
		/// Starts as an empty string rather than null, so it stays non-null unless a caller assigns
		/// null; the connection and device start null.
		/// </summary>
		private string _signature = "";

		// -------------------------------------------------------------
		public AddDeviceEventArgs()
		{
		}

		// -------------------------------------------------------------
		// Properties
		public IConnectionInfo ConnectionInfo
		{
			get{return _connection;}
			set{_connection = value;}
		}

		public IDeviceInfo DeviceInfo
		{
			get{return _device;}
			set{_device = value;}
		}

		public bool ManagedDevice
		{
			get{return _managedDevice;}
			set{_managedDevice = value;}
		}

		public string Signature
		{
			get{return _signature;}
			set{_signature = value;}
		}
	}
}
