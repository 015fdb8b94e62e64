/*
 * Drives the security tab of the wireless dialog. It shows and enables the controls for each
 * authentication protocol, and it manages the choices for server certificate, client certificate,
 * client key and PAC file. It also copies the device's user configuration into the bound controls.
 * LoadDataToControls picks an authentication mode from the configuration, fills every related
 * control from its parameter, and then calls the Update* methods, which set the radio buttons and
 * write the chosen action back into the configuration. The radio handlers store numeric action
 * values, and the Enable* helpers switch the dependent controls on or off. All of them share the
 * same UserConfig of _device cast to ESCPDevice, and two parameter layouts are chosen by whether
 * Band is active and non-empty.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Infragistics.Win.UltraWinEditors;

using Quabedor.Shared.Utilities;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.ESCP.Core.UserInterface
{
	/// <summary>
	/// WlanSubsystemDlg.
	/// </summary>
	public partial class WlanSubsystemDlg : Quabedor.ESCP.Core.UserInterface.SubsystemDlgBase
	{
		/// <summary>
		/// Lays out the group for EAP-FAST. Only the user name and password stay usable, and the
		/// inner, outer and server name fields are disabled and hidden. The method then trims the
		/// inner authentication choices, hides server certificate validation and enables PAC
		/// acquisition.
		/// </summary>
		private void EnableFAST()
		{
			this.protocolGroup.Text = "EAP-FAST Settings";

			// Unfortunately, controls that are disabled are not capable of erasing themselves.
			// So, we need to disable, then hide

			// Enable only the relevant controls
			this.ultraLabel33.Enabled = true; // eap user name lbl
			this.EapUser.Enabled = true; // eap user name

			this.ultraLabel19.Enabled = true; // password lbl
			this.EapPassword.Enabled = true; // password

			// Disable the rest
			this.ultraLabel20.Enabled = false; // inner lbl
			this.InnerAuthentication.Enabled = false; // inner

			this.ultraLabel21.Enabled = false; // outer lbl
			this.OuterName.Enabled = false; // outer

			this.ultraLabel23.Enabled = false; // server cn1 lbl
			this.ServerCommonName1.Enabled = false; // server cn1

			this.ultraLabel24.Enabled = false; // server cn2 lbl
			this.ServerCommonName2.Enabled = false; // server cn2

			// Unhide the relevant controls
			this.ultraLabel33.Visible = true; // eap user name lbl
			this.EapUser.Visible = true; // eap user name

			this.ultraLabel19.Visible = true; // password lbl
			this.EapPassword.Visible = true; // password

			// Hide the rest
			this.ultraLabel20.Visible = false; // inner lbl
			this.InnerAuthentication.Visible = false; // inner

			this.ultraLabel21.Visible = false; // outer lbl
			this.OuterName.Visible = false; // outer

			this.ultraLabel23.Visible = false; // server cn1 lbl
			this.ServerCommonName1.Visible = false; // server cn1

			this.ultraLabel24.Visible = false; // server cn2 lbl
			this.ServerCommonName2.Visible = false; // server cn2

			// Update the inner list if necessary.
			// For the PQ's this means remove PAP and EAP/MS-CHAP-V2 if they are present in the list
			// also prefer MSCHAP if its still in the list.
			Configset currentConfig = ((ESCPDevice)this._device).UserConfig;
			// Under the band layout, the inner authentication parameter is set directly in the
			// configuration, and the combo's items are left untouched.
			if (currentConfig.Parameters.Band.Active && currentConfig.Parameters.Band.ToString() != "")
			{
				currentConfig.Parameters.InnerAuthentication.FromString("1");
			}
			else
			{
				// The scan only finds out whether either entry is present, and both entries are
				// then removed together.
				foreach (string protocol in InnerAuthentication.Items)
				{
					if (protocol == "PAP" || protocol == "EAP/MSCHAPv2")
					{
						this.InnerAuthentication.Items.Remove("PAP");
						this.InnerAuthentication.Items.Remove("EAP/MSCHAPv2");

						// Removing the selected entry can leave no selection (index -1), so the
						// first remaining item is selected instead.
						if (this.InnerAuthentication.SelectedIndex < 0)
							this.InnerAuthentication.SelectedIndex = 0;

						// The loop must end here because Items was just changed, and enumerating a
						// modified collection would fail on the next step.
						break;
					}
				}
			}

			this.chkValidateServerCert.Enabled = false;
			this.chkValidateServerCert.Visible = false;

			this.chkAcqPAC.Enabled = true;

		}

		/// <summary>
		/// Lays out the group for TLS. It hides the user name, password, inner and outer fields,
		/// shows and enables both server common name fields, moves them up into the space left, and
		/// offers server certificate validation.
		/// </summary>
		private void EnableTLS()
		{
			// in TLS mode grey out the username password and the outer and inner authentication boxes.
			this.protocolGroup.Text = "TLS Settings";

			// Necessary for a graphical consistency in both 2400 and 2450 builds
			this.ultraLabel33.Visible = false;
			this.EapUser.Visible = false;

			this.ultraLabel19.Visible = false;
			this.EapPassword.Visible = false;

			// The inner and outer fields are only hidden here, and their Enabled state stays as
			// the previous layout left it.
			this.ultraLabel20.Visible = false;
			this.InnerAuthentication.Visible = false;

			this.ultraLabel21.Visible = false;
			this.OuterName.Visible = false;

			this.ultraLabel23.Visible = true; // server cn1 lbl
			this.ServerCommonName1.Visible = true; // server cn1
			this.ultraLabel24.Visible = true; // server cn2 lbl
			this.ServerCommonName2.Visible = true; // server cn2

			this.ultraLabel23.Enabled = true; // server cn1 lbl
			this.ServerCommonName1.Enabled = true; // server cn1

			this.ultraLabel24.Enabled = true; // server cn2 lbl
			this.ServerCommonName2.Enabled = true; // server cn2

			// Necessary for a graphical consistency in both 2400 and 2450 builds
			this.ultraLabel33.Enabled = false;
			this.EapUser.Enabled = false;

			this.ultraLabel19.Enabled = false;
			this.EapPassword.Enabled = false;


			// Set the server cert fields to flow with the hidden items
			this.ultraLabel23.Location = new Point(8,38);
			this.ServerCommonName1.Location = new Point(144,34);
			this.ultraLabel24.Location = new Point(8, 67);
			this.ServerCommonName2.Location = new Point(144,62);
			this.chkValidateServerCert.Location = new Point(16,95);

			// Among the three protocol layouts, only TLS shows this checkbox, because EnableFAST
			// and EnableLEAP both hide it.
			this.chkValidateServerCert.Enabled = true;
			this.chkValidateServerCert.Visible = true;

		}

		/// <summary>
		/// Uses the same user name and password layout as EnableFAST, but it does not edit the
		/// inner authentication list or touch the PAC acquisition checkbox.
		/// </summary>
		private void EnableLEAP()
		{
			this.protocolGroup.Text = "LEAP Settings";

			// Unfortunately, controls that are disabled are not capable of erasing themselves.
			// So, we need to disable, then hide

			// Enable only the relevant controls
			this.ultraLabel33.Enabled = true; // eap user name lbl
			this.EapUser.Enabled = true; // eap user name

			this.ultraLabel19.Enabled = true; // password lbl
			this.EapPassword.Enabled = true; // password

			// Disable the rest
			this.ultraLabel20.Enabled = false; // inner lbl
			this.InnerAuthentication.Enabled = false; // inner

			this.ultraLabel21.Enabled = false; // outer lbl
			this.OuterName.Enabled = false; // outer

			this.ultraLabel23.Enabled = false; // server cn1 lbl
			this.ServerCommonName1.Enabled = false; // server cn1

			this.ultraLabel24.Enabled = false; // server cn2 lbl
			this.ServerCommonName2.Enabled = false; // server cn2

			this.chkValidateServerCert.Enabled = false;

			// Unhide the relevant controls
			this.ultraLabel33.Visible = true; // eap user name lbl
			this.EapUser.Visible = true; // eap user name

			this.ultraLabel19.Visible = true; // password lbl
			this.EapPassword.Visible = true; // password

			// Hide the rest
			this.ultraLabel20.Visible = false; // inner lbl
			this.InnerAuthentication.Visible = false; // inner

			this.ultraLabel21.Visible = false; // outer lbl
			this.OuterName.Visible = false; // outer

			this.ultraLabel23.Visible = false; // server cn1 lbl
			this.ServerCommonName1.Visible = false; // server cn1

			this.ultraLabel24.Visible = false; // server cn2 lbl
			this.ServerCommonName2.Visible = false; // server cn2

			this.chkValidateServerCert.Enabled = false;
			this.chkValidateServerCert.Visible = false;
		}

		/// <summary>
		/// Switches all four WEP key fields, their labels and the active key selector together, so
		/// static WEP settings are never partly editable.
		/// </summary>
		private void EnableStaticWEP( bool enable )
		{
			this.ultraLabel29.Enabled = enable;
			this.WepKey1.Enabled = enable;

			this.ultraLabel28.Enabled = enable;
			this.WepKey2.Enabled = enable;

			this.ultraLabel27.Enabled = enable;
			this.WepKey3.Enabled = enable;

			this.ultraLabel31.Enabled = enable;
			this.WepKey4.Enabled = enable;

			this.ultraLabel32.Enabled = enable;
			this.WepActiveKey.Enabled = enable;
		}

		/// <summary>
		/// The path, browse button and password for a PAC upload always share one Enabled state.
		/// </summary>
		private void EnablePACPath(bool enable)
		{
			this.PACPath.Enabled = enable;
			this.PACBrowseButton.Enabled = enable;
			this.PACPassword.Enabled = enable;
		}

		/// <summary>
		/// Unchecking a radio button also raises CheckedChanged, so the handler acts only when this
		/// button became checked. Keeping the installed PAC turns the path fields off and stores
		/// PACAction 0.
		/// </summary>
		private void rbPACCurrent_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbPACCurrent.Checked)
			{
				this.EnablePACPath(false);
				((ESCPDevice)this._device).UserConfig.Parameters.PACAction.Value = 0;
			}

		}

		/// <summary>
		/// Choosing a new PAC upload turns the path fields on and stores PACAction 1.
		/// </summary>
		private void rbPACUpload_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbPACUpload.Checked)
			{
				this.EnablePACPath(true);
				((ESCPDevice)this._device).UserConfig.Parameters.PACAction.Value = 1;
			}
		}

		/// <summary>
		/// Syncs the PAC radio buttons with the configuration. Any exception is swallowed, so
		/// whatever was set before it stays as it is.
		/// </summary>
		private void UpdatePACDetails()
		{
			try
			{
				Configset currentConfig = ((ESCPDevice)_device).UserConfig;
				// A blank or whitespace PAC name means there is no installed PAC to keep, so the
				// current option is disabled and upload is forced.
				if(currentConfig.Parameters.PACName.ToString().Trim() == "")
				{
					this.rbPACCurrent.Checked = false;
					this.rbPACCurrent.Enabled = false;
					this.rbPACUpload.Checked = true;
					this.EnablePACPath(true);

					// Here the action is set by its text, whereas the radio handlers set it by
					// number.
					currentConfig.Parameters.PACAction.FromString("Install New");

				}
				else
				{
					this.rbPACCurrent.Checked = true;
					this.rbPACCurrent.Enabled = true;
					this.rbPACUpload.Checked = false;
					this.EnablePACPath(false);

					currentConfig.Parameters.PACAction.FromString("Current");

				}

				// The greedy pattern replaces everything from the first "(" to the last ")". For
				// example, "Current (old)" becomes "Current (name)", while a label without
				// parentheses stays unchanged.
				this.rbPACCurrent.Text = Regex.Replace(this.rbPACCurrent.Text,@"\(.*\)", "(" + currentConfig.Parameters.PACName.ToString() + ")");

			} 
			catch 
			{
			}
		}

		/// <summary>
		/// Enables the certificate group. The path fields are enabled only when the group is on and
		/// upload is the selected option.
		/// </summary>
		private void EnableCertificate(bool enable)
		{
			this.CertificateGroup.Enabled = enable;
			EnableCertificatePath( enable && this.rbCertUpload.Checked);			

			if(!enable)
			{
				// Turning the group off falls back to the current certificate, so upload cannot
				// stay selected while it is unusable.
				this.rbCertCurrent.Checked = true;
			}
		}

		/// <summary>
		/// Enables or disables the certificate path, browse button and labels. The password box is
		/// enabled only when the path is enabled, non-blank, and either names a file that
		/// CertificateUtil says needs a password or cannot be inspected.
		/// </summary>
		private void EnableCertificatePath(bool enable)
		{
			this.ultraLabel26.Enabled = enable;
			this.CertificatePath.Enabled = enable;
			CertBrowseButton.Enabled = enable;

			ultraLabel22.Enabled = enable;

			if(enable)
			{
				if(this.CertificatePath.Text.Trim() != "")
				{
					try
					{
						if(!CertificateUtil.RequiresPassword(this.CertificatePath.Text.Trim()))
							CertPassword.Enabled = false;
						else
							CertPassword.Enabled = true;
					}
					catch
					{
						// If the file cannot be inspected, the password box stays usable so that a
						// password can still be typed.
						CertPassword.Enabled = true;
					}
				}
				else
					CertPassword.Enabled = false;
			}
			else
			{
				CertPassword.Enabled = false;
			}

			// Each change to the path state ends with a refresh of the show-info button.
			UpdateCertificateShowInfo();
		}

		/// <summary>
		/// The certificate actions are 0 to keep the current certificate, 1 for the factory default
		/// and 2 to upload; only upload enables the path fields.
		/// </summary>
		private void rbCertCurrent_CheckedChanged(object sender, EventArgs e)
		{
			if(((RadioButton)sender).Checked)			
			{
				this.EnableCertificatePath(false);	
				((ESCPDevice)this._device).UserConfig.Parameters.CertificateAction.Value = 0;
			}
		}

		private void rbCertDefault_CheckedChanged(object sender, EventArgs e)
		{
			if(((RadioButton)sender).Checked)		
			{
				this.EnableCertificatePath(false);				
				((ESCPDevice)this._device).UserConfig.Parameters.CertificateAction.Value = 1;
			}
		}

		private void rbCertUpload_CheckedChanged(object sender, EventArgs e)
		{
			// The button must also be enabled, so a disabled upload option never switches the path
			// on or stores action 2.
			if(((RadioButton)sender).Checked && ((RadioButton)sender).Enabled)
			{
				this.EnableCertificatePath(true);				
				((ESCPDevice)this._device).UserConfig.Parameters.CertificateAction.Value = 2;
			}
		}

		/// <summary>
		/// The region code stays disabled until some unlock code text has been entered.
		/// </summary>
		private void RegionUnlockCode_ValueChanged(object sender, EventArgs e)
		{
			this.RegionCode.Enabled = (RegionUnlockCode.Text.Length != 0);		
		}

		/// <summary>
		/// Checks the certificate radio button whose label matches the start of the
		/// CertificateAction text ("Current", "Factory" or "Install"). Any other text leaves all
		/// three as they were.
		/// </summary>
		private void UpdateCertificateDetails()
		{
			try
			{
				Configset currentConfig = ((ESCPDevice)_device).UserConfig;
				if(currentConfig.Parameters.CertificateAction.ToString().StartsWith("Current"))
				{
					this.rbCertCurrent.Checked = true;
					
				}
				else if(currentConfig.Parameters.CertificateAction.ToString().StartsWith("Factory"))
				{
					this.rbCertDefault.Checked = true;
				}
				else if(currentConfig.Parameters.CertificateAction.ToString().StartsWith("Install"))
				{
					this.rbCertUpload.Checked = true;
				}

				// Puts the installed certificate's name into the parentheses of the current
				// option's label, using the same greedy replacement as the PAC label.
				this.rbCertCurrent.Text = Regex.Replace(this.rbCertCurrent.Text,@"\(.*\)", "(" + currentConfig.Parameters.CertificateName.ToString() + ")");

			} 
			catch 
			{
			}
		}

		/// <summary>
		/// Enables the show-info button only when upload is selected, the path is non-empty and
		/// CertificateUtil accepts the file as a certificate.
		/// </summary>
		private void UpdateCertificateShowInfo()
		{
			try
			{
				if(this.rbCertUpload.Checked)
				{
					Configset currentConfig = ((ESCPDevice)_device).UserConfig;

					string certPath = this.CertificatePath.Text;
					string certPass = this.CertPassword.Text;
					if(certPath.Length > 0 && CertificateUtil.IsCertificate(certPath))
					{
						if(CertificateUtil.RequiresPassword(certPath))
						{
							// For a file protected by a password, the entered password must be
							// non-empty and must be accepted by the password overload, so a wrong
							// password keeps the button disabled.
							if(certPass.Length > 0 && CertificateUtil.IsCertificate(this.CertificatePath.Text,this.CertPassword.Text))
							{
								btnShowCertInfo.Enabled = true;
							}
							else
							{
								btnShowCertInfo.Enabled = false;
							}
						}
						else
						{
							btnShowCertInfo.Enabled = true;
						}
					}
					else
					{
						btnShowCertInfo.Enabled = false;
					}
				}
				else
				{
					btnShowCertInfo.Enabled = false;
				}
			} 
			catch (Exception)
			{
				// Any failure while the file is inspected leaves the button disabled.
				btnShowCertInfo.Enabled = false;
			}
		}

		/// <summary>
		/// Follows the same pattern as UpdatePACDetails for the client certificate. A blank name
		/// forces upload and stores action 1, and otherwise the current certificate is kept with
		/// action 0 and its name is shown in the label.
		/// </summary>
		private void UpdateClientCertificateDetails()
		{
			try
			{
				Configset currentConfig = ((ESCPDevice)_device).UserConfig;
				if(currentConfig.Parameters.ClientCertificateName.ToString().Trim() == "")
				{
					this.rbClientCertCurrent.Checked = false;
					this.rbClientCertCurrent.Enabled = false;
					this.rbClientCertUpload.Checked = true;
					this.EnableClientCertificatePath(true);

					currentConfig.Parameters.ClientCertificateAction.Value = 1;
				}
				else
				{
					this.rbClientCertCurrent.Checked = true;
					this.rbClientCertCurrent.Enabled = true;
					this.rbClientCertUpload.Checked = false;
					this.EnableClientCertificatePath(false);

					currentConfig.Parameters.ClientCertificateAction.Value = 0;
				}
				this.rbClientCertCurrent.Text = Regex.Replace(this.rbClientCertCurrent.Text,@"\(.*\)", "(" + currentConfig.Parameters.ClientCertificateName.ToString() + ")");
			} 
			catch
			{
			}
		}

		/// <summary>
		/// Follows the same pattern for the client key, but it does not rewrite a label with the
		/// key name.
		/// </summary>
		private void UpdateClientKeyDetails()
		{
			try
			{
				Configset currentConfig = ((ESCPDevice)_device).UserConfig;
				if(currentConfig.Parameters.ClientKeyName.ToString().Trim() == "")
				{
					this.rbClientKeyCurrent.Checked = false;
					this.rbClientKeyCurrent.Enabled = false;
					this.rbClientKeyUpload.Checked = true;
					this.EnableClientKeyPath(true);

					currentConfig.Parameters.ClientKeyAction.Value = 1;
				}
				else
				{
					this.rbClientKeyCurrent.Checked = true;
					this.rbClientKeyCurrent.Enabled = true;
					this.rbClientKeyUpload.Checked = false;
					this.EnableClientKeyPath(false);

					currentConfig.Parameters.ClientKeyAction.Value = 0;
				}
			} 
			catch
			{
			}
		}

		/// <summary>
		/// The password box follows only whether the path is non-blank. Unlike
		/// EnableCertificatePath, the file itself is not inspected.
		/// </summary>
		private void EnableClientCertificatePath(bool enable)
		{
			ultraLabel15.Enabled = enable;
			this.txtClientCertificatePath.Enabled = enable;
			btnClientCertBrowse.Enabled = enable;

			ultraLabel10.Enabled = enable;

			if(enable)
			{
				if(this.txtClientCertificatePath.Text.Trim() != "")
					txtClientCertPassword.Enabled = true;
				else
					txtClientCertPassword.Enabled = false;
			}
			else
			{
				txtClientCertPassword.Enabled = false;
			}
		}

		/// <summary>
		/// Mirrors EnableClientCertificatePath for the client key path, its browse button and its
		/// password box.
		/// </summary>
		private void EnableClientKeyPath(bool enable)
		{
			ultraLabel18.Enabled = enable;
			this.txtClientKeyPath.Enabled = enable;
			btnClientKeyBrowse.Enabled = enable;

			ultraLabel16.Enabled = enable;

			if(enable)
			{
				if(this.txtClientKeyPath.Text.Trim() != "")
					txtClientKeyPassword.Enabled = true;
				else
					txtClientKeyPassword.Enabled = false;
			}
			else
			{
				txtClientKeyPassword.Enabled = false;
			}
		}

		/// <summary>
		/// Fills the tab from UserConfig in three stages: the authentication radio button and
		/// protocol combos first, then every related control, then the dependent enable and detail
		/// updates.
		/// </summary>
		protected override void LoadDataToControls()
		{
			// Layout stays suspended until the finally block resumes it.
			this.SuspendLayout();
			// loadData stays true for the whole load and is cleared in the finally block, even if
			// the load fails part way.
			this.loadData = true;
			try
			{
				try
				{
					Configset currentConfig = ((ESCPDevice)this._device).UserConfig;
					// Work with the strongest authentication options for the 2450 first because the cmbWpa is
					// set for both WPA2 and WPA/WPA2 authentication types.  Config files don't use those authentication
					// types by default so those authentication settings will be reset properly.

					// STRUCTURE CHANGE, THIS IS NOW IN ONE LOCATION REGARDLESS OF BAND ACTIVE
					if(currentConfig.Parameters.Band.Active && currentConfig.Parameters.Band.ToString() != "")
					{
						// PQ Parameters available
						if(currentConfig.Parameters.Mode.ToString().Equals("S"))
							// Indicates NO WPA/WPA2
						{
							// In the band layout, Mode "S" is checked first and overrides every
							// other flag, always giving WPA2 with a pre-shared key.
							AuthenticationWPA.Checked = true;
							cmbWPA.SelectedItem = "WPA2";
							cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
								// Already false so no need to un-set it.
						}
						else if(currentConfig.Parameters.EapType.ToString().Equals("0"))
							// indicates there is some level of WEP authentication
						{
							// With EapType "0", no EAP protocol applies, so only pre-shared key
							// WPA, static WEP or no authentication remain. Mixed mode ("4") is
							// checked before WPA2 ("3").
							if(currentConfig.Parameters.WpaWpa2Mixed.ToString().Equals("4"))
							{
								AuthenticationWPA.Checked = true;
								cmbWPA.SelectedItem = "WPA/WPA2 Mixed";
								cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
							}
							else if(currentConfig.Parameters.Wpa2Enable.ToString().Equals("3"))
							{
								AuthenticationWPA.Checked = true;
								cmbWPA.SelectedItem = "WPA2";
								cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
							}
							else if(!currentConfig.Parameters.WepActiveKey.ToString().Equals("0"))
							{
								// A non-zero active WEP key means static WEP, and zero means no
								// authentication.
								AuthenticationSWEP.Checked = true;
							}
							else if(currentConfig.Parameters.WepActiveKey.ToString().Equals("0"))
							{
								AuthenticationNone.Checked = true;
							}
						}
						else if(currentConfig.Parameters.WpaWpa2Mixed.ToString().Equals("4"))
						{
							AuthenticationWPA.Checked = true;
							// EapType maps 1 to TTLS, 2 to LEAP, 3 to PEAP, 4 to EAP-FAST and 5 to
							// TLS, and any other value leaves the text unchanged. For example,
							// EapType "3" with WpaWpa2Mixed "4" shows PEAP under WPA/WPA2 Mixed.
							if(currentConfig.Parameters.EapType.ToString() == "1")
								cmbProtocolWpa.Text = "TTLS";
							else if(currentConfig.Parameters.EapType.ToString() == "2")
								cmbProtocolWpa.Text = "LEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "3")
								cmbProtocolWpa.Text = "PEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "4")
								cmbProtocolWpa.Text = "EAP-FAST";
							else if(currentConfig.Parameters.EapType.ToString() == "5")
								cmbProtocolWpa.Text = "TLS";

                            // The WPA variant is chosen after the protocol text in both enterprise
                            // branches.
                            cmbWPA.SelectedItem = "WPA/WPA2 Mixed";
						}
						else if(currentConfig.Parameters.Wpa2Enable.ToString().Equals("3"))
						{
							AuthenticationWPA.Checked = true;
							if(currentConfig.Parameters.EapType.ToString() == "1")
								cmbProtocolWpa.Text = "TTLS";
							else if(currentConfig.Parameters.EapType.ToString() == "2")
								cmbProtocolWpa.Text = "LEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "3")
								cmbProtocolWpa.Text = "PEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "4")
								cmbProtocolWpa.Text = "EAP-FAST";
							else if(currentConfig.Parameters.EapType.ToString() == "5")
								cmbProtocolWpa.Text = "TLS";
							this.cmbWPA.SelectedItem = "WPA2";
						}
					}
					else
						// ORIGINAL 2400 Parameter Structure
					{
						// The older layout has no mixed mode or Mode flag and checks WpaEnable "2"
						// before Wpa2Enable "3".
						if(currentConfig.Parameters.EapType.ToString().Equals("0"))
							// Indicates no WPA
						{
							if(currentConfig.Parameters.WpaEnable.ToString().Equals("2"))
							{
								AuthenticationWPA.Checked = true;
								// This layout selects protocol index 3, whereas the band layout
								// selects the pre-shared key item by its text.
								cmbProtocolWpa.SelectedIndex = 3;
								cmbWPA.SelectedText = "WPA";
								cmbWPA.Text = "WPA";
							}
							else if(currentConfig.Parameters.Wpa2Enable.ToString().Equals("3"))
							{
								AuthenticationWPA.Checked = true;
								cmbProtocolWpa.SelectedIndex = 3;
								cmbWPA.SelectedText = "WPA2";
								cmbWPA.Text = "WPA2";
							}
							else if(!currentConfig.Parameters.WepActiveKey.ToString().Equals("0"))
							{
								AuthenticationSWEP.Checked = true;
							}
							else if(currentConfig.Parameters.WepActiveKey.ToString().Equals("0"))
							{
								AuthenticationNone.Checked = true;
							}
						}
						else if(currentConfig.Parameters.WpaEnable.ToString().Equals("2"))
						{
							AuthenticationWPA.Checked = true;
							if(currentConfig.Parameters.EapType.ToString() == "1")
								cmbProtocolWpa.Text = "TTLS";
							else if(currentConfig.Parameters.EapType.ToString() == "2")
								cmbProtocolWpa.Text = "LEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "3")
								cmbProtocolWpa.Text = "PEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "4")
								cmbProtocolWpa.Text = "EAP-FAST";
							else if(currentConfig.Parameters.EapType.ToString() == "5")
								cmbProtocolWpa.Text = "TLS";
							cmbWPA.SelectedText = "WPA";
							cmbWPA.Text = "WPA";
						}
						else if(currentConfig.Parameters.Wpa2Enable.ToString().Equals("3"))
						{
							AuthenticationWPA.Checked = true;
							if(currentConfig.Parameters.EapType.ToString() == "1")
								cmbProtocolWpa.Text = "TTLS";
							else if(currentConfig.Parameters.EapType.ToString() == "2")
								cmbProtocolWpa.Text = "LEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "3")
								cmbProtocolWpa.Text = "PEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "4")
								cmbProtocolWpa.Text = "EAP-FAST";
							else if(currentConfig.Parameters.EapType.ToString() == "5")
								cmbProtocolWpa.Text = "TLS";
							this.cmbWPA.SelectedText = "WPA2";
							cmbWPA.Text = "WPA2";
						}
						else
						{
							// Any non-zero EapType without a WPA flag is shown as dynamic WEP.
							// Only values 1 to 4 are mapped here, so EapType 5 leaves the protocol
							// text unchanged.
							AuthenticationDWEP.Checked = true;
							if(currentConfig.Parameters.EapType.ToString() == "1")
								cmbProtocolDwep.Text = "TTLS";
							else if(currentConfig.Parameters.EapType.ToString() == "2")
								cmbProtocolDwep.Text = "LEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "3")
								cmbProtocolDwep.Text = "PEAP";
							else if(currentConfig.Parameters.EapType.ToString() == "4")
								cmbProtocolDwep.Text = "EAP-FAST";
						}
					}

					// now fill all items with data from the configset unless otherwise specified
					foreach(Relation r in this._relations)
					{
						// Each relation pairs a control with its parameter, and the first branch
						// whose control and parameter types both match decides how the value is
						// shown.
						if( r.Ctl is System.Windows.Forms.ComboBox &&
							r.Param is EnumeratedParameterBase)
						{
							System.Windows.Forms.ComboBox cb = (ComboBox)r.Ctl;
							EnumeratedParameterBase e = (EnumeratedParameterBase)r.Param;
							// The items are rebuilt from the parameter's presentation values, so
							// SelectedIndex equals the parameter's numeric Value. A Value outside
							// the item range throws, and the outer catch shows it, which ends
							// the load.
							cb.Items.Clear();
							cb.Items.AddRange(e.GetPresentationValues());
							cb.SelectedIndex = e.Value;
						}
						else if( r.Ctl is System.Windows.Forms.TrackBar &&
							r.Param is IntegerParameterBase)
						{
							System.Windows.Forms.TrackBar tb = (System.Windows.Forms.TrackBar)r.Ctl;
							IntegerParameterBase i = (IntegerParameterBase)r.Param;
							// The range is set before Value, so a value inside the parameter's
							// range is not rejected against the control's old range.
							tb.Minimum = i.MinValue;
							tb.Maximum = i.MaxValue;
							tb.Value = i.Value;
						}
						else if( r.Ctl is Infragistics.Win.UltraWinEditors.UltraOptionSet &&
							r.Param is IntegerParameterBase)
						{
							Infragistics.Win.UltraWinEditors.UltraOptionSet op = (Infragistics.Win.UltraWinEditors.UltraOptionSet)r.Ctl;
							IntegerParameterBase i = (IntegerParameterBase)r.Param;
							// The option set's checked position is the parameter's integer value.
							op.CheckedIndex = i.Value;
						}
						else if( r.Ctl is Infragistics.Win.UltraWinEditors.UltraTextEditor &&
							r.Param is StringParameterBase)
						{
							Infragistics.Win.UltraWinEditors.UltraTextEditor op = (Infragistics.Win.UltraWinEditors.UltraTextEditor)r.Ctl;
							StringParameterBase s = (StringParameterBase)r.Param;
							// A masked field with an empty value loses its mask. Only fields
							// masked with '*' are changed.
							if(op.PasswordChar.Equals('*'))
							{
								if(s.ToString().Length == 0)
								{
									op.PasswordChar = new char();
								}
							}
							op.Text = s.ToString();
						}
						else if( r.Ctl is Infragistics.Win.UltraWinEditors.UltraCheckEditor &&
							r.Param is EnumeratedParameterBase)
						{
							Infragistics.Win.UltraWinEditors.UltraCheckEditor op = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)r.Ctl;
							IntegerParameterBase i = (IntegerParameterBase)r.Param;
							// Only a value of exactly 1 checks the box, so 0, 2 or any other value
							// leaves it unchecked.
							op.Checked = i.Value == 1;
						}
						else
						{
							// Controls of any other type, or with a different parameter type, get
							// the parameter's text form.
							r.Ctl.Text = r.Param.ToString(); // specific overrides in the switch statement above this
														// else clause should take precedence
						}
					}

					// Under the band layout, the "NA" band choice is removed from the list.
					if(currentConfig.Parameters.Band.Active && currentConfig.Parameters.Band.ToString() != "")
						cmbBand.Items.Remove("NA");

					// These updates run after all the controls are filled because they read the
					// values just loaded.
					EnableChannel();
					UpdateGeneralInfo();
			
					UpdateAuthenticationOptions();
					UpdateCertificateDetails();
					// This runs after UpdateCertificateDetails because it reads
					// rbCertUpload.Checked, which that method sets.
					UpdateCertificateShowInfo();

					UpdateClientCertificateDetails();
					UpdateClientKeyDetails();

					// The client and PAC detail methods may replace the loaded action values with
					// 0 or 1 (or the named PAC actions) depending on whether names exist.
					this.UpdatePACDetails();
				} 
				catch (Exception ex)
				{
					// Any failure is shown to the user with the exception message, and the steps
					// after the failing one are skipped.
					MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// The flag is cleared before layout resumes, and both happen even when an
				// exception escapes.
				this.loadData = false;
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Removes the password mask from an UltraTextEditor or TextBox sender whose text is empty,
		/// using the null character. Senders of other types are ignored, and any exception is
		/// swallowed.
		/// </summary>
		private void DisablePasswordChars(Object sender, EventArgs e)
		{
			try
			{
				if(sender is UltraTextEditor)
				{
					UltraTextEditor passwordEditor = (UltraTextEditor)sender;
					if(passwordEditor.Text.Length == 0)
						passwordEditor.PasswordChar = new char();
				}
				else if(sender is TextBox)
				{
					TextBox pe = (TextBox)sender;
					if(pe.Text.Length == 0)
						pe.PasswordChar = new char();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the EAP and WPA flags, and under the band layout also the mixed flag. It then
		/// selects no authentication and refreshes the options and flow buttons.
		/// </summary>
		private void SecurityTabFactoryDefault_Click(object sender, EventArgs e)
		{
			Configset currentConfig = ((ESCPDevice)_device).UserConfig;
			currentConfig.Parameters.EapType.SetDefault();
			currentConfig.Parameters.WpaEnable.SetDefault();
			currentConfig.Parameters.Wpa2Enable.SetDefault();
			
			// STRUCTURE CHANGE
			if(currentConfig.Parameters.Band.Active && currentConfig.Parameters.Band.ToString() != "")
				currentConfig.Parameters.WpaWpa2Mixed.SetDefault();

			// The radio button is set before Authentication is reset. Under the band layout the
			// parameter is forced to "0", and otherwise it takes its default.
			AuthenticationNone.Checked = true;
			
			// STRUCTURE CHANGE
			if(currentConfig.Parameters.Band.Active && currentConfig.Parameters.Band.ToString() != "")
				currentConfig.Parameters.Authentication.FromString("0");
			else
				currentConfig.Parameters.Authentication.SetDefault();

			this.UpdateAuthenticationOptions();
			SetFlowButtons();
		}

		/// <summary>
		/// Lets the user pick one certificate file and stores its path. The password field is
		/// enabled, or cleared and disabled, depending on whether the file needs a password.
		/// </summary>
		private void CertBrowseButton_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.Multiselect = false;
			// There are four filter entries, and the first, which combines all the certificate
			// extensions, is selected by default.
			this.openFileDialog1.Filter="All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";

			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				String[] files = openFileDialog1.FileNames;

				// With Multiselect off, a confirmed dialog gives one name, and only files[0] is
				// used.
				if (files.Length > 0)
				{
					try
					{

						string certFileName = files[0].ToString(); ;
						
						// RequiresPassword is called before the path is stored, so a file that
						// cannot be read goes straight to the catch block without being stored.
						if(CertificateUtil.RequiresPassword(certFileName))
						{
							CertPassword.Enabled = true;
						}
						else
						{
							// A file without a password clears both the field and the stored
							// password, so a previously entered one is not kept with the new file.
							this.CertPassword.Enabled = false;
							this.CertPassword.Text = "";
							((ESCPDevice)this._device).UserConfig.Parameters.CertificatePassword.FromString("");
						}
						// The path is written both to the text box and to the CertificatePath
						// parameter.
						CertificatePath.Text = certFileName;
						((ESCPDevice)this._device).UserConfig.Parameters.CertificatePath.FromString(certFileName);

						CertificatePath.Focus();
						CertificatePath.SelectAll();
					}
					catch
					{
						// On failure, the path and password are cleared in both the controls and
						// the configuration, and the dialog falls back to the current certificate
						// before the error is shown.
						this.CertPassword.Enabled = false;
						this.CertPassword.Text = "";
						this.CertificatePath.Text = "";
						((ESCPDevice)this._device).UserConfig.Parameters.CertificatePath.FromString("");
						((ESCPDevice)this._device).UserConfig.Parameters.CertificatePassword.FromString("");
						this.rbCertCurrent.Checked = true;

						MessageBox.Show(this, "Could not load certificate", "Load certificate error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
	}
}
