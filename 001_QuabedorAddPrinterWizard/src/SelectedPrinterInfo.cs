/*
 * Holds the printer choice the wizard builds up: a connection, a device description, a network
 * name, a managed flag and a signature. Each is a plain get/set property with no checks.
 */
using System.Windows.Forms;
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for SelectedPrinterInfo.
	/// </summary>
	public class SelectedPrinterInfo
	{
		/// <summary>
		/// Both references start null; PrinterLanguage.OnWizardNext fills DeviceInfo from the
		/// chosen firmware and sets ConnectionInfo back to null.
		/// </summary>
		IConnectionInfo _connection = null;
		IDeviceInfo _device = null;
		/// <summary>
		/// Starts null, while _signature starts as an empty string.
		/// </summary>
		string _networkname;
		bool _managedDevice = false;
		string _signature = "";

		public SelectedPrinterInfo()
		{
		}

		public IConnectionInfo ConnectionInfo
		{
			get
			{
				return _connection;
			}

			set
			{
				_connection = value;
			}
		}

		public IDeviceInfo DeviceInfo
		{
			get
			{
				return _device;
			}

			set
			{
				_device = value;
			}
		}

		public string NetworkName
		{
			get
			{
				return _networkname;
			}

			set
			{
				_networkname = value;
			}
		}

		public bool ManagedDevice
		{
			get	{ return _managedDevice; }
			set { _managedDevice = value; }
		}

		public string Signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
	}
}
