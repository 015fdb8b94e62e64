/*
 * Holds the details gathered about the printer chosen in the add-printer wizard: its connection
 * and device descriptors, network name, a managed flag, and signature, model, firmware and
 * secured-channel strings. Every property is a plain get/set over its field with no validation.
 * The four string fields other than the network name start as empty strings, so they read as empty
 * rather than null until set, while the two references and NetworkName start null.
 */
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	public class SelectedPrinterInfo
	{
		private IConnectionInfo _connection;
		private IDeviceInfo _device;
        private string _networkname;
        private bool _managedDevice;
        private string _signature = "";
        private string _model = string.Empty;
		private string _firmware = string.Empty;
		private string _securedchannel = string.Empty;

		public SelectedPrinterInfo()
		{
		}

		public IConnectionInfo ConnectionInfo
		{
			get { return _connection; }
			set { _connection = value; }
		}

		public IDeviceInfo DeviceInfo
		{
			get { return _device; }
			set { _device = value; }
		}

		public string NetworkName
		{
			get { return _networkname; }
			set { _networkname = value; }
		}

        public bool ManagedDevice
        {
            get { return _managedDevice; }
            set { _managedDevice = value; }
        }

        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public string Firmware
        {
            get { return _firmware; }
            set { _firmware = value; }
        }

        public string SecuredChannel
        {
            get { return _securedchannel; }
            set { _securedchannel = value; }
        }
    }
}
