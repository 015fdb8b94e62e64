/*
 * Ties the wireless dialog's device parameter subscriptions to the form's lifetime. On load it
 * subscribes to changes in certificate name, speed and signal strength. On closing it removes the
 * same three handlers, so the closed dialog no longer receives events from the shared device
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public partial class WlanSubsystemDlg : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase
	{

		/// <summary>
		/// Speed and signal strength both route here, so a change in either refreshes the general
		/// device info in one place.
		/// </summary>
		private void GeneralInfo_Change(object sender, Quabedor.Shared.Parameters.ParameterEventArgs e)
		{
			UpdateGeneralInfoDevice();

		}

		private void WlanSubsystemDlg_Load(object sender, System.EventArgs e)
		{

			((Device.FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change +=
				new Quabedor.Shared.Parameters.ParameterEventHandler(CertificateName_Change);

			((Device.FpDevice)_device).DeviceConfig.Parameters.Speed.Change +=
				new Quabedor.Shared.Parameters.ParameterEventHandler(GeneralInfo_Change);
			((Device.FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change +=
				new Quabedor.Shared.Parameters.ParameterEventHandler(GeneralInfo_Change);
		}

		/// <summary>
		/// Removal with new delegate instances works because event removal matches on target and
		/// method, not on the delegate object.
		/// </summary>
		private void WlanSubsystemDlg_Closing(object sender, CancelEventArgs e)
		{

			((Device.FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change -=
				new Quabedor.Shared.Parameters.ParameterEventHandler(CertificateName_Change);
			((Device.FpDevice)_device).DeviceConfig.Parameters.Speed.Change -=
				new Quabedor.Shared.Parameters.ParameterEventHandler(GeneralInfo_Change);
			((Device.FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change -=
				new Quabedor.Shared.Parameters.ParameterEventHandler(GeneralInfo_Change);
		}
	}
}
