/*
 * Loads the wireless settings of an FpDevice's user configuration into this dialog and keeps the
 * security controls consistent with the chosen authentication mode. RelateControlAndParameters
 * pairs controls with parameters in _relations. LoadDataToControls sets loadData, decodes the mode
 * from EapType, WpaEnable and WepActiveKey, applies it through UpdateAuthenticationOptions, and
 * then copies every related parameter into its control. Later changes to the mode write those
 * three parameters back to the user configuration at once. Certificate radio buttons set
 * CertificateAction and gate the path and password fields, and UpdateCertificateShowInfo enables
 * the view button only when the chosen file passes the CertificateUtil checks.
 */
namespace Quabedor.Fingerprint.Core.UserInterface
{
    using Quabedor.Fingerprint.Core.Configuration;
    using Quabedor.Fingerprint.Core.Configuration.Parameter;
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Fingerprint.Core.Parameters;
    using Quabedor.IO.Services;
    using Quabedor.Printing.Services;
    using Quabedor.Shared;
    using Quabedor.Shared.Images;
    using Quabedor.Shared.Storage;
    using Quabedor.Shared.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class WlanSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Builds the control-parameter pairs that LoadDataToControls walks in this order. _device
        /// must be an FpDevice; otherwise the as-cast yields null and reading UserConfig throws.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            Configset cs = (_device as FpDevice).UserConfig;

            _relations.Add(Ssid, cs.Parameters.Ssid);
            _relations.Add(RegionCode, cs.Parameters.Region);
            _relations.Add(RegionUnlockCode, cs.Parameters.RegionUnlockCode);

            _relations.Add(WepKey1, cs.Parameters.Wep1);
            _relations.Add(WepKey2, cs.Parameters.Wep2);
            _relations.Add(WepKey3, cs.Parameters.Wep3);
            _relations.Add(WepKey4, cs.Parameters.Wep4);
            _relations.Add(WepActiveKey, cs.Parameters.WepActiveKey);
            _relations.Add(PresharedKey, cs.Parameters.WpaPresharedKey);

            _relations.Add(EapUser, cs.Parameters.EapUser);
            _relations.Add(EapPassword, cs.Parameters.EapPassword);
            _relations.Add(InnerAuthentication, cs.Parameters.InnerAuthentication);

            _relations.Add(OuterName, cs.Parameters.OuterName);
            _relations.Add(ServerCommonName1, cs.Parameters.ServerCommonName1);
            _relations.Add(ServerCommonName2, cs.Parameters.ServerCommonName2);
            // The check editor is paired with an enumerated parameter, and LoadDataToControls
            // checks it only when that parameter's value is 1.
            _relations.Add(chkValidateServerCert, cs.Parameters.CertValidation);
            _relations.Add(CertPassword, cs.Parameters.CertificatePassword);
            _relations.Add(CertificatePath, cs.Parameters.CertificatePath);
        }
        /// <summary>
        /// Fills the status labels from the UserConfig parameter set. Over USB the connection,
        /// signal and speed labels show fixed Disconnected and zero values, but the signal image
        /// and the addressing labels still come from the parameters. An exception stops the
        /// remaining labels from updating and is swallowed.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            try
            {
                ParameterCol parameters = (_device as FpDevice).UserConfig.Parameters;

                if ((_device as FpDevice).ConnectionInfo.CommType == CommType.USB)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else
                {
                    // Connection state is inferred from speed alone, so any positive speed reads
                    // as Connected.
                    lblConnected.Text = parameters.Speed.Value > 0 ? "Connected" : "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", parameters.SignalStrength.ToString());
                    lblSpeed.Text = string.Format("{0} Mbps", parameters.Speed.ToString());
                }

                // Both branches pass the parameter's signal value to the image, not the zero that
                // the USB label shows.
                SetSignalImage(parameters.SignalStrength.Value);
                lblAuthenticated.Text = parameters.AuthenticationState.ToString();
                lblDefaultRouter.Text = parameters.DefaultRouter.ToString();
                lblDNSName.Text = parameters.PrinterName.ToString();
                lblIPAddress.Text = parameters.IpAddress.ToString();
                lblIPSelection.Text = parameters.IpSelection.ToString();
                lblNetmask.Text = parameters.Netmask.ToString();
            }
            catch
            {
                // ignore
            }
        }
        /// <summary>
        /// Does the same as UpdateGeneralInfo but reads the DeviceConfig parameter set and suspends
        /// layout. The outer finally resumes layout with a forced layout pass even when a label
        /// update throws.
        /// </summary>
        private void UpdateGeneralInfoDevice()
        {
            try
            {
                try
                {
                    this.SuspendLayout();

                    ParameterCol parameters = (_device as FpDevice).DeviceConfig.Parameters;

                    if ((_device as FpDevice).ConnectionInfo.CommType == CommType.USB)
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
                catch
                {
                    // ignore
                }
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Shared handler for the authentication radio buttons and protocol combo boxes. loadData
        /// blocks it while LoadDataToControls sets controls in code, because
        /// UpdateAuthenticationOptions writes to the configuration. CheckedChanged fires for both
        /// the button being checked and the one being unchecked, so only the checked one triggers
        /// an update. A combo change matters only while dynamic WEP or WPA is selected.
        /// </summary>
        private void Authentication_Changed(object sender, EventArgs e)
        {
            if (loadData)
                return;

            if (sender is RadioButton)
            {
                if ((sender as RadioButton).Checked)
                    UpdateAuthenticationOptions();
            }
            else if (sender is ComboBox)
            {
                if (AuthenticationDWEP.Checked || AuthenticationWPA.Checked)
                {
                    UpdateAuthenticationOptions();
                }
            }
        }
        /// <summary>
        /// Applies the checked authentication mode. It shows or hides the WEP, protocol and PSK
        /// groups, enables the matching protocol combo and certificate controls, and writes
        /// EapType, WpaEnable and WepActiveKey to the user configuration. Each branch sets all
        /// three values, so LoadDataToControls can rebuild the same mode from them. Exceptions are
        /// swallowed, and steps already done stay in place.
        /// </summary>
        private void UpdateAuthenticationOptions()
        {
            try
            {
                Configset cs = (_device as FpDevice).UserConfig;
                // No security writes EapType OFF, WpaEnable OFF and active WEP key 0, which is the
                // combination LoadDataToControls reads back as None.
                if (AuthenticationNone.Checked)
                {
                    ultraLabel45.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    ultraLabel25.Enabled = false;
                    cmbProtocolWpa.Enabled = false;

                    // The static WEP group stays visible, but its fields are disabled.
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
                    // The WPA preshared key is cleared only in this branch; the other modes leave
                    // it in the configuration.
                    cs.Parameters.WpaPresharedKey.FromString("");
                    cs.Parameters.WpaEnable.FromString("OFF");

                    // Index 0 means no active key, so the first non-empty key is picked. For
                    // example, an empty WepKey1 and a filled WepKey2 give index 2, which goes to
                    // both the combo and WepActiveKey. If all four keys are empty the index stays
                    // 0, the same value the None branch writes.
                    if (WepActiveKey.SelectedIndex == 0)
                    {
                        int selIndex = 0;

                        if (!WepKey1.Text.Equals(""))
                            selIndex = 1;
                        else if (!WepKey2.Text.Equals(""))
                            selIndex = 2;
                        else if (!WepKey3.Text.Equals(""))
                            selIndex = 3;
                        else if (!WepKey4.Text.Equals(""))
                            selIndex = 4;

                        WepActiveKey.SelectedIndex = selIndex;
                        cs.Parameters.WepActiveKey.FromString(selIndex.ToString());
                    }
                }
                else if (AuthenticationDWEP.Checked)
                {
                    ultraLabel45.Enabled = true;
                    cmbProtocolDwep.Enabled = AuthenticationDWEP.Enabled; // If authentcationDWEP is disabled automatically disable comboBox too. 
                    ultraLabel25.Enabled = false;
                    cmbProtocolWpa.Enabled = false;

                    swepGroup.Visible = false;

                    protocolGroup.Visible = true;

                    wpapskGroup.Visible = false;

                    // The EAP protocol comes from the combo text. Text other than TTLS, LEAP or
                    // PEAP leaves the protocol fields unchanged but is still written to EapType.
                    if (cmbProtocolDwep.Text.Equals("TTLS"))
                    {
                        EnableTTLS();
                        EnableCertificate(true);
                    }
                    else if (cmbProtocolDwep.Text.Equals("LEAP"))
                    {
                        EnableLEAP();
                        EnableCertificate(false);
                    }
                    else if (cmbProtocolDwep.Text.Equals("PEAP"))
                    {
                        EnablePEAP();
                        EnableCertificate(true);
                    }

                    cs.Parameters.EapType.FromString(cmbProtocolDwep.Text);
                    cs.Parameters.WpaEnable.FromString("OFF");
                    // A non-OFF EapType with WpaEnable OFF is what LoadDataToControls reads back
                    // as dynamic WEP.
                    cs.Parameters.WepActiveKey.FromString("0");
                }
                else if (AuthenticationWPA.Checked)
                {
                    ultraLabel45.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    ultraLabel25.Enabled = true;
                    cmbProtocolWpa.Enabled = AuthenticationWPA.Enabled; // If AuthenticationWPA is diabled, so is the combobox;

                    swepGroup.Visible = false;

                    protocolGroup.Visible = true;

                    wpapskGroup.Visible = false;

                    // WPA combo text other than the three EAP protocols means preshared-key mode.
                    // LoadDataToControls selects index 3 when it restores this case.
                    if (cmbProtocolWpa.Text.Equals("TTLS"))
                    {
                        EnableTTLS();
                        EnableCertificate(true);
                        cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                    }
                    else if (cmbProtocolWpa.Text.Equals("LEAP"))
                    {
                        EnableLEAP();
                        EnableCertificate(false);
                        cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                    }
                    else if (cmbProtocolWpa.Text.Equals("PEAP"))
                    {
                        EnablePEAP();
                        EnableCertificate(true);
                        cs.Parameters.EapType.FromString(cmbProtocolWpa.Text);
                    }
                    else // Show WPA-PSK
                    {
                        protocolGroup.Visible = false;

                        wpapskGroup.Visible = true;

                        EnableCertificate(false);
                        cs.Parameters.EapType.FromString("OFF");
                    }

                    // WpaEnable ON is what tells WPA apart from dynamic WEP when both have the
                    // same EapType.
                    cs.Parameters.WpaEnable.FromString("ON");
                    cs.Parameters.WepActiveKey.FromString("0");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets up the protocol group for TTLS: credentials, outer name, server names and
        /// validation are all enabled, and the inner authentication list is rebuilt with five
        /// methods. Clearing the items also drops the current selection. During LoadDataToControls
        /// the relation loop runs after this and replaces the list again with the parameter's
        /// presentation values.
        /// </summary>
        private void EnableTTLS()
        {
            protocolGroup.Text = "TTLS settings";

            ultraLabel21.Enabled = true;          // outer authentication
            OuterName.Enabled = true;

            ultraLabel33.Enabled = true;          // username (eap user)
            EapUser.Enabled = true;

            ultraLabel19.Enabled = true;          // password
            EapPassword.Enabled = true;

            ultraLabel20.Enabled = true;          // inner authentication
            InnerAuthentication.Enabled = true;
            InnerAuthentication.Items.Clear();
            InnerAuthentication.Items.Add("PAP");
            InnerAuthentication.Items.Add("MSCHAPv2");
            InnerAuthentication.Items.Add("EAP/MSCHAPv2");
            InnerAuthentication.Items.Add("EAP/MD5");
            InnerAuthentication.Items.Add("EAP/GTC");

            ultraLabel21.Enabled = true;          // outer authentication
            OuterName.Enabled = true;

            ultraLabel23.Enabled = true;          // server cn1
            ServerCommonName1.Enabled = true;

            ultraLabel24.Enabled = true;          // server cn2
            ServerCommonName2.Enabled = true;

            chkValidateServerCert.Enabled = true;
        }
        /// <summary>
        /// Works like TTLS, but offers only three inner methods and disables the outer name.
        /// </summary>
        private void EnablePEAP()
        {
            protocolGroup.Text = "PEAP settings";

            ultraLabel33.Enabled = true;          // username (eap user)
            EapUser.Enabled = true;

            ultraLabel19.Enabled = true;          // password
            EapPassword.Enabled = true;

            ultraLabel20.Enabled = true;          // inner authentication
            InnerAuthentication.Enabled = true;
            InnerAuthentication.Items.Clear();
            InnerAuthentication.Items.Add("EAP/MSCHAPv2");
            InnerAuthentication.Items.Add("EAP/MD5");
            InnerAuthentication.Items.Add("EAP/GTC");

            ultraLabel21.Enabled = false;          // outer authentication
            OuterName.Enabled = false;

            ultraLabel23.Enabled = true;          // server cn1
            ServerCommonName1.Enabled = true;

            ultraLabel24.Enabled = true;          // server cn2
            ServerCommonName2.Enabled = true;

            chkValidateServerCert.Enabled = true;
        }
        /// <summary>
        /// For LEAP only the user name and password stay enabled. Inner authentication, outer name,
        /// server names and validation are disabled, and the inner list keeps whatever items it
        /// had.
        /// </summary>
        private void EnableLEAP()
        {
            protocolGroup.Text = "LEAP settings";

            ultraLabel33.Enabled = true;          // username (eap user)
            EapUser.Enabled = true;

            ultraLabel19.Enabled = true;          // password
            EapPassword.Enabled = true;

            ultraLabel20.Enabled = false;          // inner authentication
            InnerAuthentication.Enabled = false;

            ultraLabel21.Enabled = false;          // outer authentication
            OuterName.Enabled = false;

            ultraLabel23.Enabled = false;          // server cn1
            ServerCommonName1.Enabled = false;

            ultraLabel24.Enabled = false;          // server cn2
            ServerCommonName2.Enabled = false;

            chkValidateServerCert.Enabled = false;
        }
        /// <summary>
        /// Switches the four WEP key fields, the active key selector and their labels on or off
        /// together.
        /// </summary>
        private void EnableStaticWEP(bool enable)
        {
            ultraLabel29.Enabled = enable;
            WepKey1.Enabled = enable;
            ultraLabel28.Enabled = enable;
            WepKey2.Enabled = enable;
            ultraLabel27.Enabled = enable;
            WepKey3.Enabled = enable;
            ultraLabel31.Enabled = enable;
            WepKey4.Enabled = enable;
            ultraLabel32.Enabled = enable;
            WepActiveKey.Enabled = enable;
        }

        /// <summary>
        /// Switches the three certificate source radio buttons on or off. The path fields are
        /// enabled only when the upload option is also checked. Disabling forces the
        /// current-certificate option.
        /// </summary>
        private void EnableCertificate(bool enable)
        {
            rbCertCurrent.Enabled = enable;
            rbCertDefault.Enabled = enable;
            rbCertUpload.Enabled = enable;

            // This runs before the current option is forced, so the path fields follow the upload
            // option's state at the moment of the call.
            EnableCertificatePath(enable && rbCertUpload.Checked);

            if (!enable)
            {
                rbCertCurrent.Checked = true;
            }
        }
        /// <summary>
        /// Switches the path, browse button and password fields together, then recomputes whether
        /// the show-info button can be used.
        /// </summary>
        private void EnableCertificatePath(bool enable)
        {
            ultraLabel26.Enabled = enable;
            CertificatePath.Enabled = enable;
            CertBrowseButton.Enabled = enable;

            ultraLabel22.Enabled = enable;
            CertPassword.Enabled = enable;

            UpdateCertificateShowInfo();
        }

        /// <summary>
        /// Each certificate radio handler acts only for the newly checked button and records the
        /// choice in CertificateAction: 0 for current, 1 for default, 2 for upload.
        /// </summary>
        private void rbCertCurrent_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EnableCertificatePath(false);
                (_device as FpDevice).UserConfig.Parameters.CertificateAction.Value = 0;
            }
        }

        private void rbCertDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EnableCertificatePath(false);
                (_device as FpDevice).UserConfig.Parameters.CertificateAction.Value = 1;
            }
        }

        private void rbCertUpload_CheckedChanged(object sender, EventArgs e)
        {
            // Upload also requires the button to be enabled, so checking it while certificate
            // options are disabled changes neither the path fields nor CertificateAction.
            if (((RadioButton)sender).Checked && ((RadioButton)sender).Enabled == true)
            {
                EnableCertificatePath(true);
                (_device as FpDevice).UserConfig.Parameters.CertificateAction.Value = 2;
            }
        }

        /// <summary>
        /// The region code stays disabled until an unlock code is entered. An emptied unlock field
        /// also loses its password mask.
        /// </summary>
        private void RegionUnlockCode_ValueChanged(object sender, EventArgs e)
        {
            RegionCode.Enabled = RegionUnlockCode.Text.Length != 0;
            DisablePasswordChars(sender, e);
        }

        /// <summary>
        /// Selects the certificate radio button from the prefix of CertificateAction's text, then
        /// puts the certificate name into the parentheses of the current option's caption. The
        /// pattern is greedy, so it replaces everything from the first opening to the last closing
        /// parenthesis. A caption with no parentheses is left unchanged.
        /// </summary>
        private void UpdateCertificateDetails()
        {
            try
            {
                Configset cs = (_device as FpDevice).UserConfig;
                if (cs.Parameters.CertificateAction.ToString().StartsWith("Current"))
                {
                    rbCertCurrent.Checked = true;
                }
                else if (cs.Parameters.CertificateAction.ToString().StartsWith("Factory"))
                {
                    rbCertDefault.Checked = true;
                }
                else if (cs.Parameters.CertificateAction.ToString().StartsWith("Install"))
                {
                    rbCertUpload.Checked = true;
                }

                rbCertCurrent.Text = Regex.Replace(rbCertCurrent.Text, @"\(.*\)", "(" + cs.Parameters.CertificateName.ToString() + ")");
            }
            catch
            {
                // ignore
            }
        }
        /// <summary>
        /// The show-info button is enabled only when upload is selected and the path is a
        /// certificate that either needs no password or opens with the entered one. The early
        /// returns skip the final disable; every other path, and any exception, leaves the button
        /// disabled.
        /// </summary>
        private void UpdateCertificateShowInfo()
        {
            try
            {
                if (rbCertUpload.Checked)
                {
                    Configset cs = (_device as FpDevice).UserConfig;
                    string certPath = CertificatePath.Text;
                    string certPass = CertPassword.Text;

                    if (certPath.Length > 0 && CertificateUtil.IsCertificate(certPath))
                    {
                        if (CertificateUtil.RequiresPassword(certPath))
                        {
                            if (certPass.Length > 0 && CertificateUtil.IsCertificate(CertificatePath.Text, CertPassword.Text))
                            {
                                btnShowCertInfo.Enabled = true;
                                return;
                            }
                        }
                        else
                        {
                            btnShowCertInfo.Enabled = true;
                            return;
                        }
                    }
                }

                btnShowCertInfo.Enabled = false;
            }
            catch (System.Exception)
            {
                btnShowCertInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the user configuration with loadData set, so Authentication_Changed ignores the
        /// changes made in code. The order matters: the mode is chosen and applied first, then the
        /// relation loop overwrites the controls with stored values, including the item lists set
        /// by EnableTTLS and EnablePEAP, and finally the status and certificate state are
        /// refreshed.
        /// </summary>
        protected override void LoadDataToControls()
        {
            this.SuspendLayout();
            loadData = true;
            try
            {
                Configset cs = (_device as FpDevice).UserConfig;

                // When EapType is OFF: WpaEnable ON gives WPA-PSK, a non-zero active key gives
                // static WEP, and key 0 gives none. Any other EapType gives WPA when WpaEnable is
                // ON and dynamic WEP otherwise.
                if (cs.Parameters.EapType.ToString().Equals("OFF"))
                {
                    if (cs.Parameters.WpaEnable.ToString().Equals("ON"))
                    {
                        AuthenticationWPA.Checked = true;
                        cmbProtocolWpa.SelectedIndex = 3;
                    }
                    else if (!cs.Parameters.WepActiveKey.ToString().Equals("0"))
                    {
                        AuthenticationSWEP.Checked = true;
                    }
                    else if (cs.Parameters.WepActiveKey.ToString().Equals("0"))
                    {
                        AuthenticationNone.Checked = true;
                    }
                }
                else if (cs.Parameters.WpaEnable.ToString().Equals("ON"))
                {
                    AuthenticationWPA.Checked = true;
                    cmbProtocolWpa.Text = cs.Parameters.EapType.ToString();
                }
                else
                {
                    AuthenticationDWEP.Checked = true;
                    cmbProtocolDwep.Text = cs.Parameters.EapType.ToString();
                }

                // Called directly because loadData blocks the change handlers. This also writes
                // the decoded mode back into the configuration.
                UpdateAuthenticationOptions();

                // Each control type is matched against a parameter base type and the first match
                // wins. Any other pair falls back to copying the parameter's text into Text.
                foreach (Relation r in _relations)
                {
                    // Setting param values

                    if (r.Ctl is ComboBox && r.Param is EnumeratedParameterBase)
                    {
                        ComboBox ctl = (ComboBox)r.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)r.Param;

                        ctl.Items.Clear();
                        ctl.Items.AddRange(param.GetPresentationValues());
                        // The enumerated value is used directly as the item index, so the
                        // presentation values must be listed in value order starting at 0.
                        ctl.SelectedIndex = param.Value;
                    }
                    else if (r.Ctl is TrackBar && r.Param is IntegerParameterBase)
                    {
                        TrackBar ctl = (TrackBar)r.Ctl;
                        IntegerParameterBase param = (IntegerParameterBase)r.Param;

                        // Minimum and Maximum are set first because TrackBar.Value throws outside
                        // that range. A stored value outside MinValue..MaxValue still throws, and
                        // that aborts the rest of the load.
                        ctl.Minimum = param.MinValue;
                        ctl.Maximum = param.MaxValue;
                        ctl.Value = param.Value;
                    }
                    else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraOptionSet && r.Param is IntegerParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraOptionSet ctl = (Infragistics.Win.UltraWinEditors.UltraOptionSet)r.Ctl;
                        IntegerParameterBase param = (IntegerParameterBase)r.Param;

                        ctl.CheckedIndex = param.Value;
                    }
                    else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraTextEditor && r.Param is StringParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraTextEditor ctl = (Infragistics.Win.UltraWinEditors.UltraTextEditor)r.Ctl;
                        StringParameterBase param = (StringParameterBase)r.Param;

                        // An empty stored secret removes the mask, so the field shows blank rather
                        // than masked.
                        if (ctl.PasswordChar.Equals('*') && param.ToString().Length == 0)
                            ctl.PasswordChar = '\0';

                        ctl.Text = param.ToString();
                    }
                    else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraCheckEditor && r.Param is EnumeratedParameterBase)
                    {
                        Infragistics.Win.UltraWinEditors.UltraCheckEditor ctl = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)r.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)r.Param;

                        // Only the value 1 counts as checked; any other value clears the box.
                        ctl.Checked = param.Value == 1;
                    }
                    else // defaults
                    {
                        r.Ctl.Text = r.Param.ToString();
                    }
                }

                UpdateGeneralInfo();
                UpdateCertificateDetails();
                UpdateCertificateShowInfo();

                // The finally block resumes layout and resets loadData in every case.
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.loadData = false;
                this.ResumeLayout();
            }
        }
        /// <summary>
        /// Removes the mask from an empty text field of either editor type; non-empty fields keep
        /// their mask.
        /// </summary>
        private void DisablePasswordChars(object sender, EventArgs e)
        {
            try
            {
                if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor ctrl = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

                    if (ctrl.Text.Length == 0)
                        ctrl.PasswordChar = '\0';
                }
                else if (sender is TextBox)
                {
                    TextBox ctrl = (TextBox)sender;

                    if (ctrl.Text.Length == 0)
                        ctrl.PasswordChar = '\0';
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Resets only EapType and WpaEnable to their defaults and checks the no-security option.
        /// WEP keys and EAP credentials are not reset here.
        /// </summary>
        private void SecurityTabFactoryDefault_Click(object sender, EventArgs e)
        {
            Configset cs = (_device as FpDevice).UserConfig;

            cs.Parameters.EapType.SetDefault();
            cs.Parameters.WpaEnable.SetDefault();

            AuthenticationNone.Checked = true;
        }
        /// <summary>
        /// Lets the user pick a single certificate file. On success the path goes to both the text
        /// field and the CertificatePath parameter, and the password field is enabled only if the
        /// file needs one. If the check throws, the path, the password and both parameters are
        /// cleared and the current-certificate option is selected.
        /// </summary>
        private void CertBrowseButton_Click(object sender, EventArgs e)
        {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string[] fileNames = openFileDialog1.FileNames;

                if (fileNames.Length > 0)
                {
                    try
                    {
                        string path = fileNames[0].ToString();

                        // The password check comes before the path is stored, so a file that fails
                        // it never reaches the text field or the parameter.
                        CertPassword.Enabled = CertificateUtil.RequiresPassword(path);
                        CertificatePath.Text = path;

                        (_device as FpDevice).UserConfig.Parameters.CertificatePath.FromString(path);

                        CertificatePath.Focus();
                        CertificatePath.SelectAll();
                    }
                    catch
                    {
                        CertPassword.Enabled = false;
                        CertPassword.Text = "";
                        CertificatePath.Text = "";
                        (_device as FpDevice).UserConfig.Parameters.CertificatePath.FromString("");
                        (_device as FpDevice).UserConfig.Parameters.CertificatePassword.FromString("");
                        rbCertCurrent.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Rejects a non-empty password that does not open the certificate. It clears the password
        /// in the field and the parameter, keeps focus through e.Cancel and shows an error, while
        /// an empty password always passes. The show-info state is then refreshed, unless
        /// IsValidPassword throws; in that case the exception is swallowed and the refresh is
        /// skipped.
        /// </summary>
        private void CertPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if ((CertPassword.Text.Length > 0) && !CertificateUtil.IsValidPassword(CertificatePath.Text.ToString(), CertPassword.Text.ToString()))
                {
                    CertPassword.Text = "";
                    (_device as FpDevice).UserConfig.Parameters.CertificatePassword.FromString("");
                    e.Cancel = true;
                    errorProvider.SetError(CertPassword, "Given password was not excepted.");
                }
                else
                {
                    errorProvider.SetError(CertPassword, "");
                }

                UpdateCertificateShowInfo();
            }
            catch (System.Exception)
            {
            }
        }

        private void CertificatePath_ValueChanged(object sender, EventArgs e)
        {
            UpdateCertificateShowInfo();
        }

        /// <summary>
        /// Opens the certificate viewer with the current path and password and ignores any failure.
        /// </summary>
        private void btnShowCertInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                CertificateUtil.ShowCert(CertificatePath.Text, CertPassword.Text);
            }
            catch
            {
                // Ignore
            }
        }

        /// <summary>
        /// Rounds the percentage to one of six image steps. For example, 5 or a negative value
        /// gives 0, 45 gives 40, 89 gives 80, and 95 or anything above 100 gives 100, which loads
        /// Wsignal_100.png.
        /// </summary>
        private void SetSignalImage(int signal)
        {
            if (signal < 10)
                signal = 0;
            else if (signal < 30)
                signal = 20;
            else if (signal < 50)
                signal = 40;
            else if (signal < 70)
                signal = 60;
            else if (signal < 90)
                signal = 80;
            else
                signal = 100;

            picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + signal + ".png");
        }

        private void chkValidateServerCert_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the checkbox state in Tag as the text ON or OFF.
            chkValidateServerCert.Tag = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).Checked ? "ON" : "OFF";
        }

        protected override void ApplyButton_Click(object sender, System.EventArgs e)
        {
            base.ApplyButton_Click(sender, e);
        }

        /// <summary>
        /// Copies the certificate name from the device configuration into the user configuration,
        /// then refreshes the radio buttons and caption from it.
        /// </summary>
        private void CertificateName_Change(object sender, ParameterEventArgs e)
        {
            (_device as FpDevice).UserConfig.Parameters.CertificateName.FromString((_device as FpDevice).DeviceConfig.Parameters.CertificateName.ToString());
            UpdateCertificateDetails();
        }
    }
}
