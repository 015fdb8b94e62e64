using System;
using Quabedor.AddPrinterWizard;

namespace Quabedor
{
	/// <summary>
	/// Joins the features that raise static events (the add-printer and firmware wizards) to the application:
	/// they ask for the supported devices and the signatures of the managed devices, and hand
	/// back the printers to add.
	/// </summary>
	internal class ExternalEventsManager
	{
		public void AttachEvents()
		{
			MainForm.OnGetSupportedDevices += new GetSupportedDevices(AddPrinterWizard_OnGetSupportedDevices);
			MainForm.GetDeviceSignatures += new GetDeviceSignatures(AddPrinterWizard_GetDeviceSignatures);
			MainForm.OnAddDevice += new AddDevice(AddPrinterWizard_OnAddDevice);
			// The firmware wizard lists the firmware files of the supported devices.
			Quabedor.FWWizard.MainForm.OnGetSupportedDevices += new Quabedor.FWWizard.GetSupportedDevices(AddPrinterWizard_OnGetSupportedDevices);
		}

		private void AddPrinterWizard_OnGetSupportedDevices(object sender, SupportedDevicesEventArgs e)
		{
			e.SupportedDevices = Application.Instance.SupportedDevices;
		}

		private void AddPrinterWizard_GetDeviceSignatures(object sender, DeviceSignaturesEventArgs e)
		{
			e.Signatures = Application.Instance.DeviceSystem.GetSignatures();
		}

		/// <summary>
		/// A printer that is already managed gets the new connection; any other printer is
		/// created and added to the device system.
		/// </summary>
		private void AddPrinterWizard_OnAddDevice(object sender, AddDeviceEventArgs e)
		{
			DeviceSystem.DeviceSystem deviceSystem = Application.Instance.DeviceSystem;
			Device device = e.ManagedDevice ? deviceSystem.GetDeviceFromSignature(e.Signature) : null;
			if (device != null)
			{
				device.InnerDevice.SetConnection(e.ConnectionInfo);
				return;
			}
			deviceSystem.AddDevice(Device.CreateDevice(e.DeviceInfo, e.ConnectionInfo));
		}
	}
}
