/*
 * Binds the wireless settings controls to the device's user configuration parameters, fills the
 * status labels from either the user or the device configuration, and keeps the security controls
 * consistent with the chosen mode. Authentication_Changed funnels radio-button and protocol-combo
 * changes into UpdateAuthenticationOptions. That method shows or enables the matching groups and
 * writes EapType, WpaEnable and WepActiveKey back to the user configuration. Each certificate
 * radio button sets CertificateAction and calls EnableCertificatePath, which then refreshes
 * whether the certificate info button is usable. State lives in the form's controls and in the
 * FpDevice's UserConfig parameters, fetched through _device on every call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win ;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Common;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.UI;
using Quabedor.Fingerprint.Core.Configuration.Csp;
using Quabedor.Fingerprint.Core.UserInterface;
using Quabedor.Shared;
using Quabedor.Shared.PrinterModel;

// Wlan Subsystem UI
// -----------------
using Quabedor.Shared.Utilities; // for CertificateUtil

namespace Quabedor.Fensanor.FP8701.UserInterface
{
	/// <summary>
	/// Summary description for WlanSubsystemDlg.
	/// </summary>
	public partial class WlanSubsystemDlg : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase 
	{
        protected override void RelateControlAndParameters()
		{
            // Every pairing below targets UserConfig, not DeviceConfig, so the controls are tied
            // to the user's editable copy of the settings.
            Configset configurationSet = ((FpDevice)_device).UserConfig;

            _relations.Add(Ssid, configurationSet.Parameters.Ssid);
            _relations.Add(RegionCode, configurationSet.Parameters.Region);
            _relations.Add(RegionUnlockCode, configurationSet.Parameters.RegionUnlockCode);
            // Roaming is reached through the FP8701 parameter collection type, so this cast throws
            // InvalidCastException if Parameters is any other ParameterCol.
            _relations.Add(Roaming, ((Quabedor.Fensanor.FP8701.Configuration.Parameter.ParameterCol)configurationSet.Parameters).Roaming);

            _relations.Add(WepKey1, configurationSet.Parameters.Wep1);
            _relations.Add(WepKey2, configurationSet.Parameters.Wep2);
            _relations.Add(WepKey3, configurationSet.Parameters.Wep3);
            _relations.Add(WepKey4, configurationSet.Parameters.Wep4);

            _relations.Add(WepActiveKey, configurationSet.Parameters.WepActiveKey);

            _relations.Add(PresharedKey, configurationSet.Parameters.WpaPresharedKey);

            _relations.Add(EapUser, configurationSet.Parameters.EapUser);
            _relations.Add(EapPassword, configurationSet.Parameters.EapPassword);

            _relations.Add(InnerAuthentication, configurationSet.Parameters.InnerAuthentication);

            _relations.Add(OuterName, configurationSet.Parameters.OuterName);

            _relations.Add(ServerCommonName1, configurationSet.Parameters.ServerCommonName1);
            _relations.Add(ServerCommonName2, configurationSet.Parameters.ServerCommonName2);

            _relations.Add(chkValidateServerCert, configurationSet.Parameters.CertValidation);

            _relations.Add(CertPassword, configurationSet.Parameters.CertificatePassword);
            _relations.Add(CertificatePath, configurationSet.Parameters.CertificatePath);
		}

		/// <summary>
		/// Update General Info
		/// </summary>
        private void UpdateGeneralInfo()
		{
			try
			{
                ParameterCol parameters = ((FpDevice)_device).UserConfig.Parameters;

				// Over a Bluetooth connection the link labels always show Disconnected, 0% and 0
				// Mbps, whatever the parameters hold.
				if (((FpDevice)_device).ConnectionInfo.CommType == CommType.Bluetooth)
				{
					lblConnected.Text = "Disconnected";
					lblSignalStrength.Text = string.Format("{0}%", 0);
					lblSpeed.Text = string.Format("{0} Mbps", 0);
				}
				else
				{
					// Connection state is derived only from speed: a speed of 54 shows Connected,
					// while 0 shows Disconnected.
					lblConnected.Text = parameters.Speed.Value > 0 ? "Connected" : "Disconnected";
					lblSignalStrength.Text = string.Format("{0}%", parameters.SignalStrength.ToString());
					lblSpeed.Text = string.Format("{0} Mbps", parameters.Speed.ToString());
				}

                SetSignalImage(parameters.SignalStrength.Value);

				lblAuthenticated.Text = parameters.AuthenticationState.ToString();
				lblDefaultRouter.Text = parameters.DefaultRouter.ToString();
				lblDNSName.Text = parameters.PrinterName.ToString();
				lblIPAddress.Text = parameters.IpAddress.ToString();
				lblIPSelection.Text = parameters.IpSelection.ToString();
				lblNetmask.Text = parameters.Netmask.ToString();
			}
			catch{}
        }

        /// <summary>
        /// Update General Info
        /// </summary>
        private void UpdateGeneralInfoDevice()
        {
            try
            {
                SuspendLayout();

                // Same logic as UpdateGeneralInfo, but it reads the values reported by the device
                // (DeviceConfig) instead of the user's copy, and it batches the label updates
                // inside a layout suspension.
                ParameterCol parameters = ((FpDevice)_device).DeviceConfig.Parameters;

                if (((FpDevice)_device).ConnectionInfo.CommType == CommType.Bluetooth)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else
                {
                    lblConnected.Text = parameters.Speed.Value > 0 ? "Connected" : "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", parameters.SignalStrength.ToString());
                    lblSpeed.Text = string.Format("{0} Mbps", parameters.Speed.ToString());
                }

                SetSignalImage(parameters.SignalStrength.Value);

                lblAuthenticated.Text = parameters.AuthenticationState.ToString();
                lblDefaultRouter.Text = parameters.DefaultRouter.ToString();
                lblDNSName.Text = parameters.PrinterName.ToString();
                lblIPAddress.Text = parameters.IpAddress.ToString();
                lblIPSelection.Text = parameters.IpSelection.ToString();
                lblNetmask.Text = parameters.Netmask.ToString();

            }
            catch { }
            finally
            {
                // Runs even when an exception was swallowed, so layout is never left suspended.
                ResumeLayout(true);
            }
        }

		private void Authentication_Changed(object sender, EventArgs e)
		{
			// Changes raised while loadData is set are ignored, so filling the controls does not
			// rewrite the configuration.
			if (this.loadData) return;			
			if (sender is RadioButton)
			{
				RadioButton r = (RadioButton)sender;

				// A radio switch raises CheckedChanged on both the button losing the check and the
				// one gaining it; acting only on the checked one makes the update run once per
				// switch.
				if (r.Checked)
                    UpdateAuthenticationOptions();
			}
			else if (sender is ComboBox)
			{
				// The protocol combos only matter in the dynamic WEP and WPA modes, so combo
				// changes in the other modes do nothing.
				if (AuthenticationDWEP.Checked || AuthenticationWPA.Checked)
                    UpdateAuthenticationOptions();
			}
		}

		private void UpdateAuthenticationOptions()
		{
			try
			{
				Configset cs = ((FpDevice)_device).UserConfig;

				// Each branch sets which groups are visible and enabled, then writes EapType,
				// WpaEnable and WepActiveKey so the configuration matches the chosen mode;
				// exceptions are swallowed by the outer catch.
				if (AuthenticationNone.Checked)
				{
					ultraLabel45.Enabled = false;
					cmbProtocolDwep.Enabled = false;
					ultraLabel25.Enabled = false;
					cmbProtocolWpa.Enabled = false;
					swepGroup.Visible = true;
					EnableStaticWEP(false);
					protocolGroup.Visible = false;
					wpapskGroup.Visible = false;
					EnableStaticWEP(false);

					EnableCertificate(false);

					cs.Parameters.EapType.FromString("OFF");
					cs.Parameters.WpaEnable.FromString("OFF");
					cs.Parameters.WepActiveKey.FromString("0");
				}
				else if (AuthenticationSWEP.Checked)
				{
					ultraLabel45.Enabled = false;
					cmbProtocolDwep.Enabled = false;
					ultraLabel25.Enabled = false;
					cmbProtocolWpa.Enabled = false;
					swepGroup.Visible = true;
					protocolGroup.Visible = false;
					wpapskGroup.Visible = false;

					EnableStaticWEP(true);
					EnableCertificate(false);

					CertBrowseButton.Enabled = false;

					cs.Parameters.EapType.FromString("OFF");
					// Static WEP clears any stored WPA pre-shared key.
					cs.Parameters.WpaPresharedKey.FromString("");
					cs.Parameters.WpaEnable.FromString("OFF");

					// When no active key is chosen, the first non-empty key is selected. For
					// example, if key 1 is empty and key 2 is "abc", index becomes 2. If all four
					// are empty, it stays 0.
					if (WepActiveKey.SelectedIndex == 0)
					{
						int index = 0;
						if (this.WepKey1.Text != "")
							index = 1;
						else if (this.WepKey2.Text != "")
							index = 2;
						else if (this.WepKey3.Text != "")
							index = 3;
						else if (this.WepKey4.Text != "")
							index = 4;
						WepActiveKey.SelectedIndex = index;
						cs.Parameters.WepActiveKey.FromString(index.ToString());
					}
				}
				else if (AuthenticationDWEP.Checked)
				{
					ultraLabel45.Enabled = true;
					cmbProtocolDwep.Enabled = AuthenticationDWEP.Enabled;
					ultraLabel25.Enabled = false;
					cmbProtocolWpa.Enabled = false;
					swepGroup.Visible = false;
					protocolGroup.Visible = true;
					wpapskGroup.Visible = false;

					// A protocol text other than TTLS, LEAP or PEAP leaves the credential and
					// certificate controls as they were, yet its text is still written to EapType.
					if (this.cmbProtocolDwep.Text == "TTLS")
					{
						this.EnableTTLS();
						EnableCertificate(true);
					}
					else if (this.cmbProtocolDwep.Text == "LEAP")
					{
						this.EnableLEAP();
						EnableCertificate(false);
					}
					else if (this.cmbProtocolDwep.Text == "PEAP")
					{
						this.EnablePEAP();
						EnableCertificate(true);
					}
					// The combo text is stored as-is as the EAP type.
					cs.Parameters.EapType.FromString(cmbProtocolDwep.Text);
					cs.Parameters.WpaEnable.FromString("OFF");
					cs.Parameters.WepActiveKey.FromString("0");

				}
				else if (AuthenticationWPA.Checked)
				{
					ultraLabel45.Enabled = false;
					cmbProtocolDwep.Enabled = false;
					ultraLabel25.Enabled = true;
					cmbProtocolWpa.Enabled = AuthenticationWPA.Enabled;
					swepGroup.Visible = false;
					protocolGroup.Visible = true;
					wpapskGroup.Visible = false;

					if (cmbProtocolWpa.Text == "TTLS")
					{
						this.EnableTTLS();
						EnableCertificate(true);
						cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
					}
					else if (cmbProtocolWpa.Text == "LEAP")
					{
						this.EnableLEAP();
						EnableCertificate(false);
						cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
					}
					else if (cmbProtocolWpa.Text == "PEAP")
					{
						this.EnablePEAP();
						EnableCertificate(true);
						cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
					}
					else
					{
						protocolGroup.Visible = false;
						wpapskGroup.Visible = true;
						EnableCertificate(false);
						cs.Parameters.EapType.FromString("OFF");
					}
					cs.Parameters.WpaEnable.FromString("ON");
					cs.Parameters.WepActiveKey.FromString("0");
				}
			}
			catch{}
		}

		private void EnableTTLS()
		{
			protocolGroup.Text = "TTLS settings";

            ultraLabel21.Enabled = true;
            OuterName.Enabled = true;

			ultraLabel33.Enabled = true;
			EapUser.Enabled = true;
			ultraLabel19.Enabled = true;
			EapPassword.Enabled = true;
			ultraLabel20.Enabled = true;
			InnerAuthentication.Enabled = true;
			// The inner-method list is rebuilt on each call because PEAP offers a shorter list and
			// replaces these items.
			InnerAuthentication.Items.Clear();
			InnerAuthentication.Items.Add("PAP");
			InnerAuthentication.Items.Add("MSCHAPv2");
			InnerAuthentication.Items.Add("EAP/MSCHAPv2");
			InnerAuthentication.Items.Add("EAP/MD5");
			InnerAuthentication.Items.Add("EAP/GTC");
			ultraLabel21.Enabled = true;
			OuterName.Enabled = true;
			ultraLabel23.Enabled = true;
			ServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ServerCommonName2.Enabled = true;
			chkValidateServerCert.Enabled = true;
		}

		private void EnablePEAP()
		{
			// PEAP enables the same controls as TTLS except the outer name, and offers only the
			// three EAP inner methods.
			protocolGroup.Text = "PEAP settings";
			ultraLabel33.Enabled = true;
			EapUser.Enabled = true;
			ultraLabel19.Enabled = true;
			EapPassword.Enabled = true;
			ultraLabel20.Enabled = true;
			InnerAuthentication.Enabled = true;
			InnerAuthentication.Items.Clear();
			InnerAuthentication.Items.Add("EAP/MSCHAPv2");
			InnerAuthentication.Items.Add("EAP/MD5");
			InnerAuthentication.Items.Add("EAP/GTC");
			ultraLabel21.Enabled = false;
			OuterName.Enabled = false;
			ultraLabel23.Enabled = true;
			ServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ServerCommonName2.Enabled = true;
			chkValidateServerCert.Enabled = true;
		}

		private void EnableLEAP()
		{
			// LEAP uses only user name and password; inner method, outer name, server names and
			// certificate validation are all disabled.
			protocolGroup.Text = "LEAP settings";
			ultraLabel33.Enabled = true;
			EapUser.Enabled = true;
			ultraLabel19.Enabled = true;
			EapPassword.Enabled = true;
			ultraLabel20.Enabled = false;
			InnerAuthentication.Enabled = false;
			ultraLabel21.Enabled = false;
			OuterName.Enabled = false;
			ultraLabel23.Enabled = false;
			ServerCommonName1.Enabled = false;
			ultraLabel24.Enabled = false;
			ServerCommonName2.Enabled = false;
			chkValidateServerCert.Enabled = false;
		}

		/// <summary>
		/// Each WEP key box and the active-key selector are toggled together with their labels.
		/// </summary>
		private void EnableStaticWEP(bool enable)
		{
			ultraLabel29.Enabled = enable;
			WepKey1.Enabled = enable;

			ultraLabel28.Enabled = enable;
			WepKey2.Enabled = enable;

			ultraLabel27.Enabled = enable;
			WepKey3.Enabled	= enable;

			ultraLabel31.Enabled = enable;
			WepKey4.Enabled	= enable;

			ultraLabel32.Enabled = enable;
			WepActiveKey.Enabled = enable;
		}

		private void EnableCertificate(bool enable)
		{
			rbCertCurrent.Enabled = enable;
			rbCertDefault.Enabled = enable;
			rbCertUpload.Enabled  = enable;

			// The path fields are enabled only if certificates are enabled and the upload option
			// was already checked before the reset below.
			EnableCertificatePath(enable && rbCertUpload.Checked);

			// only a single certificate is supported at a time, we default to the current
			// one...
			if (!enable)
				rbCertCurrent.Checked = true;
		}

		private void EnableCertificatePath(bool enable)
		{
			ultraLabel26.Enabled = enable;
			CertificatePath.Enabled = enable;
			CertBrowseButton.Enabled = enable;

			ultraLabel22.Enabled = enable;
			CertPassword.Enabled = enable;

			// only show the info button when a user has selected a certificate module
			UpdateCertificateShowInfo();
		}

		/// <summary>
		/// Invoked when a Certificate Property panel radio button is checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbCertCurrent_CheckedChanged(Object sender, EventArgs e)
		{
			// Only the button that becomes checked acts; the one losing the check is ignored.
			if (((RadioButton)sender).Checked)
			{
				EnableCertificatePath(false);
                Configset deviceConfig = ((FpDevice)_device).UserConfig;
                deviceConfig.Parameters.CertificateAction.Value = 0;
			}
		}

		/// <summary>
		/// Invoked when a Certificate Property panel radio button is checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbCertDefault_CheckedChanged(Object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				EnableCertificatePath(false);
                Configset deviceConfig = ((FpDevice)_device).UserConfig;
                deviceConfig.Parameters.CertificateAction.Value = 1;
			}
		}

		/// <summary>
		/// Invoked when a Certificate Property panel radio button is checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbCertUpload_CheckedChanged(Object sender, EventArgs e)
		{
			// Also requires Enabled, so checking this button while it is disabled neither opens
			// the path fields nor sets the action to 2.
			if (((RadioButton)sender).Checked && ((RadioButton)sender).Enabled)
			{
				EnableCertificatePath(true);
                Configset deviceConfig = ((FpDevice)_device).UserConfig;
                deviceConfig.Parameters.CertificateAction.Value = 2;
			}
		}

		/// <summary>
		/// Invoked when RegionUnlockCode EditBox data changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RegionUnlockCode_ValueChanged(Object sender, EventArgs e)
		{
			// The region code can be edited only while an unlock code is entered; clearing the
			// unlock code disables it again.
			RegionCode.Enabled = (RegionUnlockCode.Text.Length != 0);

			this.DisablePasswordChars(sender, e);
		}

		private void UpdateCertificateDetails()
		{
			try
			{
                Configset configSet = ((FpDevice)_device).UserConfig;
                ParameterCol parameters = configSet.Parameters;

				//
				// Set the detected/selected radio button
				//
				if (parameters.CertificateAction.ToString().StartsWith("Current"))
				{
					rbCertCurrent.Checked = true;
				}
				else if (parameters.CertificateAction.ToString().StartsWith("Factory"))
				{
					rbCertDefault.Checked = true;
				}
				else if (parameters.CertificateAction.ToString().StartsWith("Install"))
				{
					rbCertUpload.Checked = true;
				}

                // The greedy pattern replaces everything from the first "(" to the last ")" with
                // the certificate name, so "Current (old)" becomes "Current (newname)". If the
                // text has no parentheses, it stays unchanged.
                rbCertCurrent.Text = System.Text.RegularExpressions.Regex.Replace(rbCertCurrent.Text, @"\(.*\)", "(" + parameters.CertificateName.ToString() + ")");
			}
			catch {}
		}

		private void UpdateCertificateShowInfo()
		{
			try
			{
				// The info button is enabled only for an upload with a non-empty path to a
				// readable certificate. If that certificate needs a password, a non-empty password
				// must also open it.
				if(rbCertUpload.Checked)
				{
                    Configset configSet = ((FpDevice)_device).UserConfig;
					string certPath = CertificatePath.Text;
					string certPass = CertPassword.Text;

					if (certPath.Length > 0)
					{
						if (CertificateUtil.IsCertificate(certPath))
						{
							if (CertificateUtil.RequiresPassword(certPath))
							{
								if (certPass.Length > 0 && CertificateUtil.IsCertificate(CertificatePath.Text, CertPassword.Text))
								{
									btnShowCertInfo.Enabled = true;
									return;
								}
							}
							else // does not require a password
							{
								btnShowCertInfo.Enabled = true;
								return;
							}
						}
						// else fall through
					}
				}

				// no info
				btnShowCertInfo.Enabled = false;                               
			}
			catch (System.Exception)
			{
				// An exception from the certificate checks is treated the same as an invalid
				// certificate.
				btnShowCertInfo.Enabled = false;
			}
		}
	}
}
