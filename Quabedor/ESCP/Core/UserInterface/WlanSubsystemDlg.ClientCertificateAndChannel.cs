/*
 * Handles the WLAN dialog's client certificate and key pickers and its band and channel lists.
 * Both browse handlers share openFileDialog1, take the first chosen file, show its path, enable
 * the matching password box and store the path in the device's UserConfig parameters. On any
 * exception they clear the path, the password box and both stored values, then report an error.
 * Band changes refill the channel list, and channel changes are written back only for an ad-hoc
 * setup.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Quabedor.ESCP.Core.UserInterface
{
	public partial class WlanSubsystemDlg : SubsystemDlgBase
	{
		private void btnClientCertBrowse_Click(System.Object sender, System.EventArgs e)
		{
            // Multiselect and the filter are set on every click because the key picker reuses the
            // same dialog object.
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] files = openFileDialog1.FileNames;
                string path = "";
                // With an empty selection nothing in the dialog or configuration changes.
                if (files.Length > 0)
                {
                    try
                    {
                        path = files[0].ToString();
                        this.txtClientCertPassword.Enabled = true;
                        this.txtClientCertificatePath.Text = path;
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientCertificatePath.FromString(path);
                    }
                    catch
                    {
                        // A failure at any step, including the device cast, resets both the stored
                        // path and the stored password, so no half-set certificate remains.
                        this.txtClientCertPassword.Enabled = false;
                        this.txtClientCertPassword.Text = "";
                        this.txtClientCertificatePath.Text = "";
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientCertificatePath.FromString("");
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientCertificatePassword.FromString("");
                        MessageBox.Show(this, "Could not load client certificate", "Load client certificate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }		
		}
		
		private void btnClientKeyBrowse_Click(System.Object sender, System.EventArgs e)
		{
            // Same flow as the certificate picker, but for ClientKeyPath and ClientKeyPassword.
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.cer,*.der,*.p12,*.pem,*.pfx)|*.cer;*.der;*.pem;*.p12;*.pfx|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] files = openFileDialog1.FileNames;
                string path = "";
                if (files.Length > 0)
                {
                    try
                    {
                        path = files[0].ToString();
                        this.txtClientKeyPassword.Enabled = true;
                        this.txtClientKeyPath.Text = path;
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientKeyPath.FromString(path);
                    }
                    catch
                    {
                        this.txtClientKeyPassword.Enabled = false;
                        this.txtClientKeyPassword.Text = "";
                        this.txtClientKeyPath.Text = "";
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientKeyPath.FromString("");
                        ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig.Parameters.ClientKeyPassword.FromString("");
                        MessageBox.Show(this, "Could not load client key", "Load client key error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }		
		}
		
		private void cmbBand_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            SetChannels();
		}
		
		private void cmbChannel_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			ESCP.Core.Configuration.Configset configSet;
			configSet = ((ESCP.Core.Device.ESCPDevice)this._device).UserConfig;
			// The channel is stored only when the Band parameter is active with non-empty text and
			// the ad-hoc box is checked; otherwise the choice stays in the control only.
			if (configSet.Parameters.Band.Active && configSet.Parameters.Band.ToString() != "" && this.chkAdhoc.Checked)
			{
				configSet.Parameters.Channel.FromString(this.cmbChannel.SelectedItem.ToString());
			}
			
			// This is set whether or not the configuration was updated.
			this.channelChange = true;
		}
		
	}
}
