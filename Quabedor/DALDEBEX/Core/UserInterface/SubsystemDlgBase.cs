using System;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.DALDEBEX.Core.Configuration;
using Quabedor.DALDEBEX.Core.Device;

namespace Quabedor.DALDEBEX.Core.UserInterface
{
	/// <summary>
	/// Base of the DaldeBex subsystem dialogs: the Fingerprint core's dialog (tabs, buttons,
	/// control/parameter relations), applying the user configuration of a DALDEBEXDevice.
	/// </summary>
	public class SubsystemDlgBase : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase
	{
		public SubsystemDlgBase()
		{
		}

		public SubsystemDlgBase(IDevice device, string title) : base(device, title)
		{
		}

		/// <summary>
		/// As the Fingerprint dialog: on board revisions 2 and 5 a changed network type is
		/// confirmed first, because the printer leaves the list once it takes the new type.
		/// Offline the changes are only accepted.
		/// </summary>
		protected override void ApplyButton_Click(object sender, System.EventArgs e)
		{
			if (_device.CurrentConnection.CommType != CommType.Disconnected)
			{
				Configset config = ((DALDEBEXDevice)_device).UserConfig;

				if (config.Parameters.CPUBoardRev.Active == true)
				{
					if (config.Parameters.CPUBoardRev.Value == 2 ||
						config.Parameters.CPUBoardRev.Value == 5)
					{
						if (config.Parameters.NetworkType.Active == true)
						{
							if (config.Parameters.NetworkType.ToString() != config.Parameters.LastNetworkType.ToString())
							{
								if (MessageBox.Show("Network Type changed!\r\n\r\n" +
									"Your Printer will be removed from PrintSet.\r\n" +
									"You may add it again using the new network type or a serial connection.\r\n\r\n" +
									"Are you sure you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
								{
									return;
								}

								Close();
							}
						}
					}
				}

				((IDialog)_device).Apply();
			}
			else
				((IDialog)_device).Accept();
		}
	}
}
