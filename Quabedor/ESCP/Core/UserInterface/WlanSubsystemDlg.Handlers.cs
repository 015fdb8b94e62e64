/*
 * Handles the wireless settings wizard of a device dialog. Event handlers copy each control choice
 * into the device's UserConfig parameters, and a page-by-page flow decides which of seven tabs is
 * shown next. ApplyButton_Click and BackButton_Click pick the next or previous page from the
 * authentication choices and from whether UserConfig's Band parameter is active and non-empty.
 * DisplayTab shows that page and records it in _currTabPage, and SetFlowButtons then labels
 * ApplyButton "Apply" or "Next >" for it. ValidateControls checks only the page in _currTabPage
 * and leaves its message in _strError. Load subscribes to device-side parameter changes and
 * Closing removes those subscriptions, so the dialog listens only while it is open.
 */
using System;
using System.ComponentModel; 
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Fingerprint.Core.Exceptions;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.Images;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;

namespace Quabedor.ESCP.Core.UserInterface
{
    public partial class WlanSubsystemDlg  : Quabedor.ESCP.Core.UserInterface.SubsystemDlgBase
	{
        #region Wireless PAC File

        /// <summary>
        /// Lets the user pick a PAC file. Only a confirmed choice updates both the PACPath box and
        /// the PACPath parameter, so cancelling the dialog leaves the previous path in place.
        /// </summary>
        private void PACBrowseButton_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Multiselect = false;

            // Filter entries are label|pattern pairs. The first two entries both match *.pac, and
            // the third lets any file be chosen.
            openFileDialog1.Filter = "All supported formats (*.pac)|*.pac|PAC (*.pac)|*.pac|All files (*.*)|*.*";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                PACPath.Text = openFileDialog1.FileName;
                ((ESCPDevice)_device).UserConfig.Parameters.PACPath.FromString(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Runs when CertPassword loses focus. An empty password passes and clears any error. A
        /// non-empty one is checked against the file named in CertificatePath, and on a mismatch
        /// both the box and the stored CertificatePassword are cleared, so a rejected password is
        /// not kept in the configuration.
        /// </summary>
        private void CertPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CertPassword.Text.Length > 0 && !CertificateUtil.IsValidPassword((CertificatePath.Text).ToString(), CertPassword.Text.ToString()))
                {
                    CertPassword.Text = "";
                    ((ESCPDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                    // Cancelling the validation keeps focus on CertPassword until a matching
                    // password or an empty one is entered.
                    e.Cancel = true;
                    errorProvider.SetError(CertPassword, "Given password was not excepted.");
                }
                else
                    errorProvider.SetError(CertPassword, "");

                // Runs on both outcomes, so the certificate info display matches the password that
                // was just accepted or cleared.
                UpdateCertificateShowInfo();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A new certificate path can change what the certificate info display shows, so it is
        /// refreshed on every change.
        /// </summary>
        private void CertificatePath_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateCertificateShowInfo();
        } 

        #endregion
        #region Wireless PAC File

        private void PACPath_ValueChanged(object sender, System.EventArgs e)
        {
        } 

        #endregion
        #region Wireless Certificates

        /// <summary>
        /// Shows the details of the certificate at CertificatePath, opened with CertPassword. A
        /// failure here, such as a wrong password, reaches the user only as a message box with the
        /// exception text.
        /// </summary>
        private void btnShowCertInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                CertificateUtil.ShowCert(CertificatePath.Text, CertPassword.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } 

        #endregion

		/// <summary>
		/// Maps a signal value to one of six buckets (0, 20, 40, 60, 80 or 100) and loads the
		/// matching image. For example, 55 is below 70 and becomes 60, giving "Wsignal_60.png".
		/// Anything below 10, including negative values, gives 0, and anything from 90 up gives
		/// 100.
		/// </summary>
		private void SetSignalImage(int signal)
		{
            if (signal < 10) signal = 0;
            else if (signal < 30) signal = 20;
            else if (signal < 50) signal = 40;
            else if (signal < 70) signal = 60;
            else if (signal < 90) signal = 80;
            else signal = 100;

			// The bucket number becomes part of the image resource name, so each of the six bucket
			// values needs its own image.
			picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + signal + ".png");
		}

        #region Wireless WEP Certificates

        /// <summary>
        /// Mirrors the checkbox into its Tag ("1"/"0") and into CertValidation. The certificate
        /// group is enabled only while server validation is on.
        /// </summary>
        private void chkValidateServerCert_CheckedChanged(object sender, System.EventArgs e)
        {
            chkValidateServerCert.Tag = ((UltraCheckEditor)sender).Checked ? "1" : "0";
            if (chkValidateServerCert.Checked)
            {
                ((ESCPDevice)_device).UserConfig.Parameters.CertValidation.FromString("1");
                CertificateGroup.Enabled = true;

            }
            else
            {
                ((ESCPDevice)_device).UserConfig.Parameters.CertValidation.FromString("0");
                CertificateGroup.Enabled = false;
            }

            // The page-4 decision in SetFlowButtons reads CertificateGroup.Enabled, so the
            // Apply/Next state must be recomputed after the group is toggled.
            SetFlowButtons();
        } 

        #endregion

        #region Wireless PAC File

        /// <summary>
        /// Mirrors the PAC acquisition checkbox into its Tag and into PACValidation as "ON" or
        /// "OFF", then recomputes the flow buttons.
        /// </summary>
        private void chkAcqPAC_CheckedChanged(object sender, System.EventArgs e)
        {
            chkAcqPAC.Tag = ((UltraCheckEditor)sender).Checked ? "ON" : "OFF";
            if (chkAcqPAC.Checked)
            {

                ((ESCPDevice)_device).UserConfig.Parameters.PACValidation.FromString("ON");

            }
            else
            {
                ((ESCPDevice)_device).UserConfig.Parameters.PACValidation.FromString("OFF");

            }

            SetFlowButtons();
        } 

        #endregion

        #region Wireless Events

        /// <summary>
        /// Raised when the device configuration reports a new certificate name. The device-side
        /// value is copied into the user configuration before the details are refreshed, so both
        /// configurations hold the same name.
        /// </summary>
        private void CertificateName_Change(object sender, ParameterEventArgs e)
        {
            ((ESCPDevice)_device).UserConfig.Parameters.CertificateName.FromString(((ESCPDevice)_device).DeviceConfig.Parameters.CertificateName.ToString());
            UpdateCertificateDetails();
        }

        /// <summary>
        /// Shared by the Speed and SignalStrength change events; both only refresh the general
        /// information area.
        /// </summary>
        private void GeneralInfo_Change(object sender, ParameterEventArgs e)
        {
            UpdateGeneralInfoDevice();
        }
        #endregion

		/// <summary>
		/// The subscriptions are made only at run time, but SetChannels runs in both cases to fill
		/// the channel list from the current region and band.
		/// </summary>
		private void WlanSubsystemDlg_Load(object sender, System.EventArgs e)
		{
			if(!DesignMode)
			{
                #region Wireless Events

                ((ESCPDevice)_device).DeviceConfig.Parameters.CertificateName.Change += new ParameterEventHandler(CertificateName_Change);
                ((ESCPDevice)_device).DeviceConfig.Parameters.Speed.Change += new ParameterEventHandler(GeneralInfo_Change);
                ((ESCPDevice)_device).DeviceConfig.Parameters.SignalStrength.Change += new ParameterEventHandler(GeneralInfo_Change);

                #endregion
			}
            SetChannels();
        }

        #region Wireless Events

        /// <summary>
        /// Removes the three handlers added in Load. Passing a new delegate works because C#
        /// delegate removal matches on target and method, so the device parameters stop holding
        /// references to this dialog.
        /// </summary>
        private void WlanSubsystemDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!DesignMode)
            {
                ((ESCPDevice)_device).DeviceConfig.Parameters.CertificateName.Change -= new ParameterEventHandler(CertificateName_Change);
                ((ESCPDevice)_device).DeviceConfig.Parameters.Speed.Change -= new ParameterEventHandler(GeneralInfo_Change);
                ((ESCPDevice)_device).DeviceConfig.Parameters.SignalStrength.Change -= new ParameterEventHandler(GeneralInfo_Change);
            }
        }

        #endregion

        /// <summary>
        /// Reads Band before FactoryDefault_Click runs, so the band decision depends on the value
        /// the user had before the reset. If Band was active and set, the band is put back to "2.4
        /// GHz" afterwards.
        /// </summary>
        private void WirelessFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;

            // Store selection
            string enableStr = "";
            if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
            {
                enableStr = userConfig.Parameters.Band.ToString();
            }

            FactoryDefault_Click(sender, e);

            // The "NA" entry is taken out of the band choices. Both the combo selection and the
            // Band parameter are then set, so the control and the configuration agree.
            if (enableStr != "")
            {
                // band selection
                cmbBand.Items.Remove("NA");
                cmbBand.SelectedItem = "2.4 GHz";
                userConfig.Parameters.Band.FromString("2.4 GHz");
            }
            SetFlowButtons();

            ((ESCPDevice)_device).DeviceConfig.Parameters.Roaming.SetDefault();
            ((ESCPDevice)_device).DeviceConfig.Parameters.PowerMode.SetDefault();
        }

        /// <summary>
        /// Resets the certificate page only by checking rbCertDefault; nothing else is changed
        /// here.
        /// </summary>
        private void CertificateFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            rbCertDefault.Checked = true;

        }

        /// <summary>
        /// Same reset as WirelessFactoryDefaultButton_Click, but without the band restore and
        /// without the device-side Roaming and PowerMode defaults.
        /// </summary>
        private void SettingsFactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            FactoryDefault_Click(sender, e);

            SetFlowButtons();
        }

        #region Wireless Adhoc

        /// <summary>
        /// The Tag depends on Band. With Band active and set, checked means "DIRECT"; otherwise
        /// checked means "ADHOC". Unchecked is "INFRA" in both cases. Here the channel combo and
        /// label follow the checkbox directly, without the chkAdhoc.Enabled test that EnableChannel
        /// applies.
        /// </summary>
        private void chkAdhoc_CheckedChanged(object sender, System.EventArgs e)
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
            {
                chkAdhoc.Tag = ((UltraCheckEditor)sender).Checked ? "DIRECT" : "INFRA";
            }
            else
            {
                chkAdhoc.Tag = ((UltraCheckEditor)sender).Checked ? "ADHOC" : "INFRA";
            }
            cmbChannel.Enabled = chkAdhoc.Checked;
            lblChannel.Enabled = chkAdhoc.Checked;

            // PrimaryWireless: should only be set when wireless NIC is not PrimaryWireless
            if (!(userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != ""))
            {
                // When Band is not active, ad hoc mode turns off dynamic WEP and WPA
                // authentication together with their protocol and WPA type combos.
                if (chkAdhoc.Checked)
                {
                    AuthenticationDWEP.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    AuthenticationWPA.Enabled = false;
                    cmbWPA.Enabled = false;
                    cmbProtocolWpa.Enabled = false;

                }
                else
                {
                    // Order matters here: the three combo lines read the AuthenticationDWEP and
                    // AuthenticationWPA Enabled states as they stand after SupplicantDependent
                    // runs. Each combo is usable only when its radio button is both checked and
                    // enabled.
                    SupplicantDependent();
                    cmbProtocolDwep.Enabled = AuthenticationDWEP.Checked && AuthenticationDWEP.Enabled;
                    cmbWPA.Enabled = AuthenticationWPA.Checked && AuthenticationWPA.Enabled;
                    cmbProtocolWpa.Enabled = AuthenticationWPA.Checked && AuthenticationWPA.Enabled;
                }
            }

        }

        /// <summary>
        /// Keeps the channel controls in step when the checkbox itself is enabled or disabled.
        /// </summary>
        private void chkAdhoc_EnabledChanged(object sender, System.EventArgs e)
        {
            EnableChannel();
        }

        /// <summary>
        /// The channel controls are usable only while ad hoc is both checked and enabled.
        /// </summary>
        private void EnableChannel()
        {
            cmbChannel.Enabled = chkAdhoc.Checked && chkAdhoc.Enabled;
            lblChannel.Enabled = chkAdhoc.Checked && chkAdhoc.Enabled;
        }

        /// <summary>
        /// Rebuilds the channel list for the selected region and band, then reselects a channel.
        /// Nothing happens when no region is selected. The channel to keep comes from the combo
        /// when channelChange is true, and from the Channel parameter otherwise. If that value is
        /// not in the new list, the first entry is selected.
        /// </summary>
        private void SetChannels()
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            if (RegionCode.SelectedIndex >= 0)
            {
                if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
                {
                    // With Band active, a fixed list is used in two cases: during a channel change
                    // when the second band entry is selected, or otherwise when the stored Band
                    // value is "1".
                    bool isPrimaryWireless = false;
                    if (channelChange == true)
                    {
                        if (cmbBand.SelectedIndex == 1)
                        {
                            isPrimaryWireless = true;
                        }
                    }
                    else
                    {
                        if (userConfig.Parameters.Band.ToString() == "1") // PrimaryWireless
                        {
                            isPrimaryWireless = true;
                        }
                    }

                    int i;
                    string key = "";
                    if (channelChange == true)
                    {
                        key = cmbChannel.SelectedItem.ToString();
                    }
                    else
                    {
                        key = userConfig.Parameters.Channel.ToString();
                    }
                    string[] chs = null;
                    if (isPrimaryWireless)
                    {
                        // The region is matched by substring on the upper-cased text. For example,
                        // "Europe" becomes "EUROPE", which contains "EU", so the first list is
                        // used. The first list ends at 140; the second omits 120 to 128 and adds
                        // 149 to 165.
                        if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0 || RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                        {
                            chs = new string[] { "36", "40", "44", "48", "52", "56", "60", "64", "100", "104", "108", "112", "116", "120", "124", "128", "132", "136", "140" };
                        }
                        else
                        {
                            chs = new string[] { "36", "40", "44", "48", "52", "56", "60", "64", "100", "104", "108", "112", "116", "132", "136", "140", "149", "153", "157", "161", "165" };
                        }
                    }
                    else
                    {
                        // Otherwise the list takes the first 11 Channel presentation values. It
                        // takes 13 when the region text contains "EU" and 14 when it contains
                        // "JAPAN". "EU" is tested first, so a text containing both gets 13.
                        int chscnt;
                        chscnt = 11;
                        if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
                        {
                            chscnt = 13;
                        }
                        else if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                        {
                            chscnt = 14;
                        }
                        int ci = 0;
                        chs = new string[chscnt];
                        foreach (string p in userConfig.Parameters.Channel.GetPresentationValues())
                        {
                            chs[ci] = p;
                            ci++;
                            // Copying stops once the array is full, so presentation values beyond
                            // the region's count are dropped.
                            if (ci == chs.Length)
                            {
                                break;
                            }
                        }
                    }
                    cmbChannel.Items.Clear();
                    cmbChannel.Items.AddRange(chs);
                    int s = 0;
                    // Linear search for the channel text to keep. s stays 0 when that text is
                    // absent. For example, keeping "13" after switching to an 11-entry region
                    // selects the first entry.
                    for (i = 0; i < chs.Length; i++)
                    {
                        if (cmbChannel.Items[i].ToString() == key)
                        {
                            s = i;
                            break;
                        }
                    }
                    cmbChannel.SelectedIndex = s;
                }
                else
                {
                    // Without an active Band, the list is always the region-limited set of Channel
                    // presentation values, with the channel to keep chosen in the same way as
                    // above.
                    string key = "";
                    if (channelChange == true)
                    {
                        key = cmbChannel.SelectedItem.ToString();
                    }
                    else
                    {
                        key = userConfig.Parameters.Channel.ToString();
                    }

                    int chscnt;
                    chscnt = 11;
                    if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
                    {
                        chscnt = 13;
                    }
                    else if (RegionCode.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
                    {
                        chscnt = 14;
                    }
                    int ci = 0;
                    string[] chs = new string[chscnt];
                    foreach (string p in ((ESCPDevice)_device).UserConfig.Parameters.Channel.GetPresentationValues())
                    {
                        chs[ci] = p;
                        ci++;
                        if (ci == chs.Length)
                        {
                            break;
                        }
                    }
                    cmbChannel.Items.Clear();
                    cmbChannel.Items.AddRange(chs);
                    int s = 0;
                    for (int i = 0; i < chs.Length; i++)
                    {
                        if (cmbChannel.Items[i].ToString() == key)
                        {
                            s = i;
                            break;
                        }
                    }
                    cmbChannel.SelectedIndex = s;
                }
                // PrimaryWireless: should only be set after SetChannels
                if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
                {
                    // Only when Band is active and ad hoc is checked is the selected channel
                    // written back to the Channel parameter. This must follow the rebuild, so it
                    // stores the entry actually selected, which may be the first entry rather than
                    // the old value.
                    if (chkAdhoc.Checked)
                    {
                        userConfig.Parameters.Channel.FromString(cmbChannel.SelectedItem.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// A new region can change the channel list, so the list is rebuilt.
        /// </summary>
        private void RegionCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetChannels();
        }

        #endregion

        /// <summary>
        /// Decides whether the current page ends the wizard. If it does, ApplyButton reads "Apply"
        /// and AcceptButton is enabled; if not, ApplyButton reads "Next &gt;" and AcceptButton is
        /// disabled. ApplyButton_Click uses that label to choose between applying and moving on, so
        /// this must run after every page change and every choice that alters the path.
        /// </summary>
        private void SetFlowButtons()
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            bool v = false;
            // Page 1 never ends the wizard and Back is disabled there. This is what keeps
            // BackButton_Click from asking DisplayTab for tab 0.
            if (_currTabPage == 1)
            {
                BackButton.Enabled = false;
            }
            else if (_currTabPage == 2)
            {
                BackButton.Enabled = true;
            }
            else if (_currTabPage == 3)
            {
                // UpdateAuthenticationOptions runs before the check, and choosing no
                // authentication makes page 3 the last page.
                UpdateAuthenticationOptions();
                BackButton.Enabled = true;
                if (AuthenticationNone.Checked == true)
                {
                    v = true;
                }
            }
            else if (_currTabPage == 4)
            {
                BackButton.Enabled = true;
                // Static WEP ends the wizard at page 4. In the next test, && binds tighter than
                // ||, so it reads as (PAC parameters active and model containing "PB") or (client
                // certificate and key parameters both active). When it holds, EAP-FAST, WPA with
                // TLS or an enabled certificate group means more pages follow.
                if (AuthenticationSWEP.Checked == true)
                {
                    v = true;
                }
                else if (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && _device.Model.Contains("PB") || userConfig.Parameters.ClientCertificateName.Active && userConfig.Parameters.ClientKeyName.Active)
                {
                    // PrimaryWireless: showing Client Cert and/or Client Key and/or PAC
                    if (AuthenticationDWEP.Checked == true && cmbProtocolDwep.Text.Equals("EAP-FAST"))
                    {
                        v = false;
                    }
                    else if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("EAP-FAST"))
                    {
                        v = false;
                    }
                    else if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("TLS"))
                    {
                        v = false;
                    }
                    else if (CertificateGroup.Enabled == true)
                    {
                        v = false;
                    }
                    else
                    {
                        v = true;
                    }
                }
                else
                {
                    // Without PAC or client certificate pages, only an enabled certificate group
                    // leads on to another page.
                    if (CertificateGroup.Enabled == true)
                    {
                        v = false;
                    }
                    else
                    {
                        v = true;
                    }
                }
            }
            else if (_currTabPage == 5)
            {
                BackButton.Enabled = true;
                // Page 5 leads on only when the client certificate and key parameters are active
                // and WPA uses TLS.
                if (userConfig.Parameters.ClientCertificateName.Active && userConfig.Parameters.ClientKeyName.Active)
                {
                    if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("TLS"))
                    {
                        v = false;
                    }
                    else
                    {
                        v = true;
                    }
                }
                else
                {
                    v = true;
                }
            }
            else if (_currTabPage == 6)
            {
                // Pages 6 and 7 always end the wizard.
                BackButton.Enabled = true;
                v = true;
            }
            else if (_currTabPage == 7)
            {
                BackButton.Enabled = true;
                v = true;
            }

            if (v == true)
            {
                ApplyButton.Text = "Apply";
                AcceptButton.Enabled = true;
            }
            else
            {
                ApplyButton.Text = "Next >";
                AcceptButton.Enabled = false;
            }
        }

        /// <summary>
        /// Validates only the page currently shown. On failure, the message left in _strError is
        /// shown and the base accept is not called.
        /// </summary>
        protected override void AcceptButton_Click(object sender, System.EventArgs e)
        {
            if (ValidateControls() == true)
            {
                base.AcceptButton_Click(sender, e);
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }

        /// <summary>
        /// When the label is "Apply", the base apply runs. Otherwise the button moves forward,
        /// skipping pages according to Band and the chosen authentication. Nothing moves unless the
        /// current page passes ValidateControls.
        /// </summary>
        protected override void ApplyButton_Click(object sender, System.EventArgs e)
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            if (ValidateControls() == true)
            {
                if (ApplyButton.Text == "Apply")
                {
                    base.ApplyButton_Click(sender, e);
                }
                else
                {

                    // PrimaryWireless: CheckIfNicIsPrimaryWireless
                    if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
                    {
                        // With Band active, ad hoc mode skips page 3: it forces WPA2 with a
                        // preshared key and jumps from page 2 to page 4.
                        if (_currTabPage == 2)
                        {
                            // wireless adhoc
                            if (chkAdhoc.Checked == true)
                            {
                                AuthenticationWPA.Checked = true;
                                cmbWPA.SelectedItem = "WPA2";
                                cmbProtocolWpa.SelectedItem = "Preshared Key (PSK)";
                                DisplayTab(_currTabPage + 2);

                            }
                            else
                            {
                                DisplayTab(_currTabPage + 1);
                            }
                        }
                        else if (_currTabPage == 3)
                        {
                            // WPA with TLS jumps from page 3 to page 5 and turns server
                            // certificate validation on in the configuration.
                            if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("TLS"))
                            {
                                DisplayTab(_currTabPage + 2);
                                userConfig.Parameters.CertValidation.FromString("1");
                            }
                            else
                            {
                                DisplayTab(_currTabPage + 1);
                            }
                        }
                        else if (_currTabPage == 4)
                        {

                            // WPA with EAP-FAST goes from page 4 to page 6, and page 5 always goes
                            // to page 7.
                            if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("EAP-FAST"))
                            {
                                DisplayTab(_currTabPage + 2);
                            }
                            else
                            {
                                DisplayTab(_currTabPage + 1);
                            }
                        }
                        else if (_currTabPage == 5)
                        {
                            DisplayTab(_currTabPage + 2);
                        }
                        else
                        {
                            DisplayTab(_currTabPage + 1);
                        }
                    }
                    else
                    {
                        // PrimaryWireless: showing Client Cert and/or Client Key and/or PAC
                        if (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && _device.Model.Contains("PB") || userConfig.Parameters.ClientCertificateName.Active && userConfig.Parameters.ClientKeyName.Active)
                        {
                            // Without Band, WPA with TLS on page 4 goes to page 5 when server
                            // validation is checked and straight to page 7 otherwise. EAP-FAST on
                            // either dynamic WEP or WPA goes to page 6, and every other case goes
                            // to page 5.
                            if (_currTabPage == 4)
                            {
                                if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("TLS"))
                                {
                                    if (chkValidateServerCert.Checked == true)
                                    {
                                        DisplayTab(_currTabPage + 1);
                                    }
                                    else
                                    {
                                        DisplayTab(_currTabPage + 3);
                                    }
                                }
                                else if ((AuthenticationDWEP.Checked == true && cmbProtocolDwep.Text.Equals("EAP-FAST")) || (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("EAP-FAST")))
                                {
                                    DisplayTab(_currTabPage + 2);
                                }
                                else
                                {
                                    DisplayTab(_currTabPage + 1);
                                }
                            }
                            else if (_currTabPage == 5)
                            {
                                // Page 5 skips page 6 and goes to page 7.
                                DisplayTab(_currTabPage + 2);
                            }
                            else
                            {
                                DisplayTab(_currTabPage + 1);
                            }
                        }
                        else
                        {
                            // Without PAC or client certificate pages, every step goes to the next
                            // page.
                            DisplayTab(_currTabPage + 1);
                        }
                    }

                    // Must follow DisplayTab, which updates _currTabPage, so the labels match the
                    // page now shown.
                    SetFlowButtons();

                }
            }
            else
            {
                MessageBox.Show(_strError);
            }
        }

        /// <summary>
        /// Steps back, mirroring most of the forward jumps of ApplyButton_Click. No validation is
        /// done when going back.
        /// </summary>
        private void BackButton_Click(object sender, System.EventArgs e)
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            // PrimaryWireless: CheckIfNicIsPrimaryWireless
            if (userConfig.Parameters.Band.Active && userConfig.Parameters.Band.ToString() != "")
            {
                // With Band active, page 4 returns to page 2 in ad hoc mode, and page 5 returns to
                // page 3 under WPA with TLS. Pages 6 and 7 step back two, from 6 to 4 and from 7
                // to 5.
                if (_currTabPage == 4)
                {
                    if (chkAdhoc.Checked == true)
                    {
                        DisplayTab(_currTabPage - 2);
                    }
                    else
                    {
                        DisplayTab(_currTabPage - 1);
                    }
                }
                else if (_currTabPage == 5)
                {
                    if (AuthenticationWPA.Checked == true && cmbProtocolWpa.Text.Equals("TLS"))
                    {
                        DisplayTab(_currTabPage - 2);
                    }
                    else
                    {
                        DisplayTab(_currTabPage - 1);
                    }
                }
                else if (_currTabPage == 6 || _currTabPage == 7)
                {
                    DisplayTab(_currTabPage - 2);
                }
                else
                {
                    DisplayTab(_currTabPage - 1);
                }
            }
            else
            {
                // PrimaryWireless: showing Client Cert and/or Client Key and/or PAC
                if (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && _device.Model.Contains("PB") || userConfig.Parameters.ClientCertificateName.Active && userConfig.Parameters.ClientKeyName.Active)
                {
                    // Without Band, when PAC or client certificate pages exist, page 6 returns to
                    // page 4. Page 7 returns to page 5 when server validation is checked and to
                    // page 4 otherwise.
                    if (_currTabPage == 6)
                    {
                        DisplayTab(_currTabPage - 2);
                    }
                    else if (_currTabPage == 7)
                    {
                        if (chkValidateServerCert.Checked == true)
                        {
                            DisplayTab(_currTabPage - 2);
                        }
                        else
                        {
                            DisplayTab(_currTabPage - 3);
                        }
                    }
                    else
                    {
                        DisplayTab(_currTabPage - 1);
                    }
                }
                else
                {
                    DisplayTab(_currTabPage - 1);
                }
            }

            // Recomputes the labels for the page now shown, which includes disabling Back on page
            // 1.
            SetFlowButtons();
        }

        /// <summary>
        /// Shows exactly one of the seven tabs: all of them are hidden, then the requested one is
        /// shown and selected, and the page is recorded in _currTabPage. tab is 1-based, so
        /// DisplayTab(4) shows Tabs[3]. tab must be 1 to 7 to name one of the seven tabs hidden
        /// here.
        /// </summary>
        private void DisplayTab(int tab)
        {			
			this.TabControl.Tabs[0].Visible = false;
            this.TabControl.Tabs[1].Visible = false;
            this.TabControl.Tabs[2].Visible = false;
            this.TabControl.Tabs[3].Visible = false;
            this.TabControl.Tabs[4].Visible = false;
            this.TabControl.Tabs[5].Visible = false;
            this.TabControl.Tabs[6].Visible = false;

			this.TabControl.Tabs[tab-1].Visible = true;
			this.TabControl.SelectedTab = this.TabControl.Tabs[tab-1];
            _currTabPage = tab;
		}

        /// <summary>
        /// Checks the fields of the current page only and returns false with a message in _strError
        /// at the first problem found. On page 7, later checks can replace an earlier message.
        /// Disabled controls are skipped, so a field is required only while its control is enabled.
        /// </summary>
        private bool ValidateControls()
        {
            Configset userConfig = ((ESCPDevice)_device).UserConfig;
            bool v = true;
            _strError = string.Empty;

            if (_currTabPage == 2)
            {
                if (Ssid.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a SSID.";
                    v = false;
                }
                else if (chkAdhoc.Checked == true && cmbChannel.Text.Length == 0)
                {
                    _strError = "Please select a Channel.";
                    v = false;
                }

            }
            else if (_currTabPage == 3)
            {
                if (cmbProtocolDwep.Enabled == true && cmbProtocolDwep.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    v = false;

                }
                else if (cmbWPA.Enabled == true && cmbWPA.Text.Length == 0)
                {
                    _strError = "Please select a WPA type.";
                    v = false;

                }
                else if (cmbProtocolWpa.Enabled == true && cmbProtocolWpa.Text.Length == 0)
                {
                    _strError = "Please select a Protocol.";
                    v = false;
                }

            }
            else if (_currTabPage == 4)
            {
                if (AuthenticationSWEP.Checked == true)
                {
                    try
                    {
                        // The active key text is parsed as an integer. A value of 0, or text that
                        // does not parse, asks for an active key. Values 1 to 4 require the
                        // matching WEP key box to be non-blank, and any other number passes.
                        switch (int.Parse(WepActiveKey.Text))
                        {
                            case 0:
                                _strError = "Please select an Active WEP Key.";
                                v = false;
                                break;
                            case 1:
                                if (WepKey1.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 1.";
                                    v = false;
                                }
                                break;
                            case 2:
                                if (WepKey2.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 2.";
                                    v = false;
                                }
                                break;
                            case 3:
                                if (WepKey3.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 3.";
                                    v = false;
                                }
                                break;
                            case 4:
                                if (WepKey4.Text.Trim().Length == 0)
                                {
                                    _strError = "Please enter a value in WEP Key 4.";
                                    v = false;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        _strError = "Please select an Active WEP Key.";
                        v = false;
                    }

                }
                else if (wpapskGroup.Visible == true)
                {
                    if (PresharedKey.Enabled == true && PresharedKey.Text.Trim().Length == 0)
                    {
                        _strError = "Please enter a Preshared Key.";
                        v = false;
                    }
                }
                else if (EapUser.Enabled == true && EapUser.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a User Name.";
                    v = false;
                }
                else if (EapPassword.Enabled == true && EapPassword.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a Password.";
                    v = false;
                }
                else if (InnerAuthentication.Enabled == true && InnerAuthentication.Text.Trim().Length == 0)
                {
                    _strError = "Please enter an Inner Authentication.";
                    v = false;
                }
            }
            else if (_currTabPage == 5)
            {
                // The certificate password is required while its box is enabled, and it is checked
                // against the certificate file. A wrong password is cleared from the box, so it
                // must be entered again.
                if (CertificatePath.Enabled == true && CertificatePath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a certificate file.";
                    v = false;
                }
                else if (CertPassword.Enabled == true && CertPassword.Text.Trim().Length == 0)
                {
                    _strError = "Please enter a Password.";
                    v = false;
                }
                else if (CertPassword.Enabled == true && CertPassword.Text.Trim().Length != 0)
                {
                    if (!CertificateUtil.IsValidPassword(CertificatePath.Text.Trim(), CertPassword.Text.Trim()))
                    {
                        _strError = "Certificate Password is not correct.";
                        v = false;
                        CertPassword.Text = "";

                    }

                }

            }
            else if (_currTabPage == 6)
            {
                // PrimaryWireless: showing Client Cert and/or Client Key and/or PAC
                if (chkAcqPAC.Checked == false && rbPACUpload.Checked == true && PACPath.Enabled == true && PACPath.Text.Trim().Length == 0
                    && (userConfig.Parameters.PACName.Active && userConfig.Parameters.PACValidation.Active && _device.Model.Contains("PB")))
                {
                    // Reached only when all of these hold: the PAC is not acquired automatically,
                    // upload is chosen, the path box is enabled and blank, and the PAC parameters
                    // are active on a model containing "PB".
                    _strError = "Please select .pac file for download.";
                    v = false;
                }

            }
            else if (_currTabPage == 7)
            {
                // These path checks are not chained with else, so each one runs. With both paths
                // blank, the message left is the client key one.
                if (txtClientCertificatePath.Enabled == true && txtClientCertificatePath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a client certificate file.";
                    v = false;
                }
                if (txtClientKeyPath.Enabled == true && txtClientKeyPath.Text.Trim().Length == 0)
                {
                    _strError = "Please select a client key file.";
                    v = false;
                }
                // For an uploaded certificate that needs a password, a blank certificate password
                // fails at once and returns, so the key checks below are skipped. If
                // RequiresPassword throws, this check counts as passed.
                if (rbClientCertUpload.Checked == true && txtClientCertificatePath.Text.Trim().Length != 0)
                {
                    try
                    {
                        if (CertificateUtil.RequiresPassword(txtClientCertificatePath.Text.Trim()))
                        {
                            // certificate requires password
                            if (txtClientCertPassword.Text.Trim() == "")
                            {
                                _strError = "Please enter a Password for Client Certificate.";
                                v = false;
                                return v;
                            }
                        }
                    }
                    catch { }
                }
                // If checking the key file throws, the certificate file is checked instead. When
                // the certificate needs a password, the key password must then be non-blank.
                if (rbClientKeyUpload.Checked == true && txtClientKeyPath.Text.Trim().Length != 0)
                {
                    try
                    {
                        if (CertificateUtil.RequiresPassword(txtClientKeyPath.Text.Trim()))
                        {
                            // key requires password
                            if (txtClientKeyPassword.Text.Trim() == "")
                            {
                                _strError = "Please enter a Password for Client Key.";
                                v = false;
                            }
                        }
                    }
                    catch
                    {
                        if (rbClientCertUpload.Checked == true && txtClientCertificatePath.Text.Trim().Length != 0)
                        {
                            try
                            {
                                if (CertificateUtil.RequiresPassword(txtClientCertificatePath.Text.Trim()))
                                {
                                    if (txtClientKeyPassword.Text.Trim() == "")
                                    {
                                        _strError = "Please enter a Password for Client Key.";
                                        v = false;
                                        return v;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            return v;
        }

        #region WEP/PSK Client Cert/Key Radio Button #Certificates

        /// <summary>
        /// CheckedChanged also fires for the radio button that loses its check, so each handler
        /// acts only when its own button becomes checked. ClientCertificateAction is 0 for keeping
        /// the current certificate with the path box disabled, and 1 for upload with the path box
        /// enabled.
        /// </summary>
        private void rbClientCertCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbClientCertCurrent.Checked == true)
            {
                EnableClientCertificatePath(false);
                ((ESCPDevice)_device).UserConfig.Parameters.ClientCertificateAction.Value = 0;
            }
        }

        private void rbClientCertUpload_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbClientCertUpload.Checked == true)
            {
                EnableClientCertificatePath(true);
                ((ESCPDevice)_device).UserConfig.Parameters.ClientCertificateAction.Value = 1;
            }
        }

        /// <summary>
        /// Same pattern for the client key: 0 keeps the current key with the path box disabled, and
        /// 1 enables the path box for upload.
        /// </summary>
        private void rbClientKeyCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbClientKeyCurrent.Checked == true)
            {
                EnableClientKeyPath(false);
                ((ESCPDevice)_device).UserConfig.Parameters.ClientKeyAction.Value = 0;
            }
        }

        private void rbClientKeyUpload_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbClientKeyUpload.Checked == true)
            {
                EnableClientKeyPath(true);
                ((ESCPDevice)_device).UserConfig.Parameters.ClientKeyAction.Value = 1;
            }
        }
        #endregion

    }
}
