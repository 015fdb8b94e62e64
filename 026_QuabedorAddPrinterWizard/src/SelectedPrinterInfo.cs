/*
 * Holds the printer choice that the wizard pages share through Globals.SelectedPrinter: the
 * connection, the device info and three extra settings.
 */
using System.Device.Network.AutoConnect;
using System.Device.Serial.AutoConnect;
using Quabedor.Shared;
using Quabedor.Shared.IPAddressControl;

#region Printer Autoconnect Info Classes

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Device autoconnect info baseclass
	/// </summary>
	public class SelectedPrinterInfo
	{
		/// <summary>
		/// PrinterLanguage sets this to null when it stores a new device, so a connection has to be
		/// set again after that.
		/// </summary>
		private IConnectionInfo _connection;
		/// <summary>
		/// Set from the chosen firmware's DeviceInfo by PrinterLanguage.OnWizardNext.
		/// </summary>
		private IDeviceInfo _device;
		/// <summary>
		/// Until a caller sets them, the network name is null, the managed flag is false and the
		/// signature is empty.
		/// </summary>
		private string _networkname = null;
		private bool _managedDevice = false;
		private string _signature = "";

		public SelectedPrinterInfo() {}

		/// <summary>
		/// Connection information (Remote = TCP/IP, Local = Serial/Parallel/USB)
		/// </summary>
		public IConnectionInfo ConnectionInfo
		{
			get { return this._connection; }
			set { this._connection = value; }
		}

		/// <summary>
		/// Device information (Firmware, IP ad)
		/// </summary>
		public IDeviceInfo DeviceInfo
		{
			get { return this._device; }
			set { this._device = value; }
		}

		/// <summary>
		/// Device's configured network/hostname (Quabedor printers only)
		/// </summary>
		public string NetworkName
		{
			get { return this._networkname; }
			set { this._networkname = value; }
		}
    
		/// <summary>
		/// Device is part of a managed printer group (Quabedor printers only)
		/// </summary>
		public bool ManagedDevice
		{
			get { return this._managedDevice; }
			set { this._managedDevice = value; }
		}

		/// <summary>
		/// Signature may be used by third party printer drivers to identify the ad-hoc printer queue as theirs
		/// </summary>
		public string Signature
		{
			get { return this._signature; }
			set { this._signature = value; }
		}

	}
}

#endregion
