/*
 * Event data that carries a connection, a device description, a managed-device flag and a
 * signature. Each is a plain get/set property with no checks.
 */
using System;


using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	public class AddDeviceEventArgs : EventArgs
	{
		private IConnectionInfo _connection;
		private IDeviceInfo     _device;
		private bool            _managedDevice;
		/// <summary>
		/// Starts as an empty string rather than null, so Signature reads as empty text until
		/// something sets it.
		/// </summary>
		private string          _signature = "";

		public AddDeviceEventArgs()
		{
		}

		public IConnectionInfo ConnectionInfo
		{
			get => this._connection;
            set => this._connection = value;
        }

		public IDeviceInfo DeviceInfo
		{
			get => this._device;
            set => this._device = value;
        }

		public bool ManagedDevice
		{
			get => this._managedDevice;
            set => this._managedDevice = value;
        }

		public string Signature
		{
			get => this._signature;
            set => this._signature = value;
        }
	}
}
