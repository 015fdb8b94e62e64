/*
 * Partial dialog class that loads a device's stored wireless settings into its controls, keeps
 * certificate choices in the user configuration and follows live device changes.
 * LoadDataToControls first picks the security mode from three stored values, then walks _relations
 * to fill each control from its bound parameter, then refreshes the general and certificate info.
 * The certificate handlers write the chosen path and password straight into UserConfig. The Load
 * and Closing handlers subscribe and unsubscribe the same three device-configuration change
 * events, so they must stay paired.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Data;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.UserInterface;

using Quabedor.Shared.Utilities;

namespace Quabedor.Fensanor.FP8701.UserInterface {
    public partial class WlanSubsystemDlg : SubsystemDlgBase {

        /// <summary>
        /// Fills the UI objects with the information from the UserConfig Object.
        /// </summary>
        protected override void LoadDataToControls() {
            // Batches the many control changes below into one layout pass, which ResumeLayout in
            // finally ends.
            SuspendLayout();

            // loadData is true for the whole load and is cleared in finally whether or not a step
            // throws.
            loadData = true;
            try {
                // All values here come from UserConfig, while the change handlers further down
                // read DeviceConfig.
                Configset configset = ((FpDevice)_device).UserConfig;

                #region Security Tab
                // 4
                if (configset.Parameters.EapType.ToString().Equals("OFF")) {
                    // 1
                    if (configset.Parameters.WpaEnable.ToString().Equals("ON")) {
                        // The mode follows a fixed table. EapType OFF with WpaEnable ON gives WPA.
                        // EapType OFF with a nonzero WepActiveKey gives static WEP, and with key 0
                        // gives none. Any other EapType gives WPA if WpaEnable is ON, else dynamic
                        // WEP.
                        AuthenticationWPA.Checked = true;
                        // Without an EAP type, the WPA protocol is chosen by fixed position 3 in
                        // the combo rather than by text.
                        cmbProtocolWpa.SelectedIndex = 3;
                    } 
                    // 2
                    else if (!configset.Parameters.WepActiveKey.ToString().Equals("0")) {
                        AuthenticationSWEP.Checked = true;
                    }
                    // 3
                    else if (configset.Parameters.WepActiveKey.ToString().Equals("0")) {
                        AuthenticationNone.Checked = true;
                    }
                } else {
                    //5
                    if (configset.Parameters.WpaEnable.ToString().Equals("ON")) {
                        AuthenticationWPA.Checked = true;
                        // With an EAP type, the WPA protocol combo is set by its text from the
                        // EapType string.
                        cmbProtocolWpa.Text = configset.Parameters.EapType.ToString();
                    }
                    //6
                    else {
                        AuthenticationDWEP.Checked = true;
                        // The dynamic WEP combo is filled the same way, from the EapType text.
                        cmbProtocolDwep.Text = configset.Parameters.EapType.ToString();

                    }
                }

                // Runs after a radio button is checked, so the shown options follow the mode just
                // chosen.
                UpdateAuthenticationOptions();
                #endregion
                #region Generic load for all tabs

                // Each relation pairs a control with a parameter. The first branch whose control
                // type and parameter type both match fills the control; any other pair gets the
                // parameter's string form.
                foreach (Relation r in _relations) {
                    if (r.Ctl is ComboBox && r.Param is EnumeratedParameterBase) {
                        ComboBox ctl = (ComboBox)r.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)r.Param;
                        // The items are rebuilt from the parameter's presentation values before
                        // selecting, so the stored value is used as a position in exactly that
                        // list.
                        ctl.Items.Clear();
                        ctl.Items.AddRange(param.GetPresentationValues());
                        ctl.SelectedIndex = param.Value;
                    } else if (r.Ctl is TrackBar && r.Param is IntegerParameterBase) {
                        TrackBar ctl = (TrackBar)r.Ctl;
                        IntegerParameterBase param = (IntegerParameterBase)r.Param;
                        // The range is set before Value because a TrackBar throws when Value falls
                        // outside Minimum to Maximum; for example, min 0 and max 100 then accept
                        // 50.
                        ctl.Minimum = param.MinValue;
                        ctl.Maximum = param.MaxValue;
                        ctl.Value = param.Value;
                    } else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraOptionSet && r.Param is IntegerParameterBase) {
                        Infragistics.Win.UltraWinEditors.UltraOptionSet ctl = (Infragistics.Win.UltraWinEditors.UltraOptionSet)r.Ctl;
                        IntegerParameterBase param = (IntegerParameterBase)r.Param;
                        // The integer value becomes the index of the checked option.
                        ctl.CheckedIndex = param.Value;
                    } else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraTextEditor && r.Param is StringParameterBase) {
                        Infragistics.Win.UltraWinEditors.UltraTextEditor ctl = (Infragistics.Win.UltraWinEditors.UltraTextEditor)r.Ctl;
                        StringParameterBase param = (StringParameterBase)r.Param;
                        // An empty masked field has its mask removed, so nothing is shown for it;
                        // a non-empty one stays masked.
                        if (ctl.PasswordChar.Equals('*') && param.ToString().Length == 0) {
                            ctl.PasswordChar = '\0';
                        }
                        ctl.Text = param.ToString();
                    } else if (r.Ctl is Infragistics.Win.UltraWinEditors.UltraCheckEditor && r.Param is EnumeratedParameterBase) {
                        Infragistics.Win.UltraWinEditors.UltraCheckEditor ctl = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)r.Ctl;
                        IntegerParameterBase param = (IntegerParameterBase)r.Param;
                        // Only value 1 checks the box; every other value leaves it unchecked.
                        ctl.Checked = param.Value == 1;
                    } else {
                        r.Ctl.Text = r.Param.ToString();
                    }
                }
                #endregion
                #region General Tab
                // Refreshes the general tab after the generic pass has filled the bound controls.
                UpdateGeneralInfo();
                #region Certificates Group

                UpdateCertificateDetails();
                UpdateCertificateShowInfo();

                #endregion
                #endregion
                
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                loadData = false;
                ResumeLayout();
            }
        }

        /// <summary>
        /// Shared handler for UltraTextEditor and TextBox senders: once a field is emptied its mask
        /// is dropped, as during loading. Other sender types are ignored.
        /// </summary>
        private void DisablePasswordChars(object sender, System.EventArgs e) {
            try {
                if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor) {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor ctrl = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
                    if (ctrl.Text.Length == 0) {
                        ctrl.PasswordChar = '\0';
                    }
                } else if (sender is TextBox) {
                    TextBox ctrl = (TextBox)sender;
                    if (ctrl.Text.Length == 0) {
                        ctrl.PasswordChar = '\0';
                    }
                }
            } catch { }
        }
        /// <summary>
        /// Resets only EapType and WpaEnable to their defaults and selects no authentication.
        /// WepActiveKey and the other bound parameters keep their values, and the controls are not
        /// reloaded.
        /// </summary>
        private void SecurityTabFactoryDefault_Click(object sender, System.EventArgs e) {
            Configset configset = ((FpDevice)_device).UserConfig;
            configset.Parameters.EapType.SetDefault();
            configset.Parameters.WpaEnable.SetDefault();
            AuthenticationNone.Checked = true;
        }

        #region CertProperties
        /// <summary>
        /// Lets the user pick one certificate file, sets the password box from it and stores the
        /// path in the control and in UserConfig.
        /// </summary>
        private void CertBrowseButton_Click(object sender, System.EventArgs e) {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog(this);
            if (result == DialogResult.OK) {
                string[] files = openFileDialog1.FileNames;
                if (files.Length > 0) {
                    try {
                        string f = files[0].ToString();
                        // Only files that CertificateUtil reports as needing a password enable the
                        // password box.
                        if (CertificateUtil.RequiresPassword(f)) {
                            CertPassword.Enabled = true;
                        } else {
                            CertPassword.Enabled = false;
                        }

                        this.CertificatePath.Text = f;
                        ((FpDevice)_device).UserConfig.Parameters.CertificatePath.FromString(f);
                        this.CertificatePath.Focus();
                        this.CertificatePath.SelectAll();
                    } catch {
                        // If inspecting or storing the file throws, the path and password are
                        // cleared in both the controls and UserConfig, and the current-certificate
                        // option is selected.
                        this.CertPassword.Enabled = false;
                        this.CertPassword.Text = "";
                        this.CertificatePath.Text = "";
                        ((FpDevice)_device).UserConfig.Parameters.CertificatePath.FromString("");
                        ((FpDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                        this.rbCertCurrent.Checked = true;
                    }
                }
            }
        }

        private void CertPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // An empty password passes. A non-empty one that CertificateUtil rejects for the
                // current path is cleared in the control and in UserConfig, and e.Cancel keeps
                // focus on the field while the error is shown.
                if (this.CertPassword.Text.Length > 0 && !CertificateUtil.IsValidPassword(this.CertificatePath.Text.ToString(), this.CertPassword.Text.ToString())) {
                    this.CertPassword.Text = "";
                    ((FpDevice)_device).UserConfig.Parameters.CertificatePassword.FromString("");
                    e.Cancel = true;
                    errorProvider.SetError(this.CertPassword, "Given password was not excepted.");
                }
                // Runs for accepted, empty and rejected passwords alike.
                UpdateCertificateShowInfo();
            } catch (Exception) {
            }
        }

        private void CertificatePath_ValueChanged(object sender, System.EventArgs e) {
            UpdateCertificateShowInfo();
        }


        private void btnShowCertInfo_Click(object sender, System.EventArgs e) {
            try {
                // Uses whatever path and password the controls hold at the moment of the click.
                CertificateUtil.ShowCert(CertificatePath.Text, CertPassword.Text);
            } catch { }
        }
        #endregion

        #region General Tab
        /// <summary>
        /// Rounds the signal to one of six image steps: below 10 gives 0, 10 to 89 round down to
        /// the even tens 20 to 80, and 90 or more gives 100. For example, 45 becomes 40 and loads
        /// "Wsignal_40.png".
        /// </summary>
        private void SetSignalImage(int signal) {
            if (signal < 10) { signal = 0; } else if (signal < 30) { signal = 20; } else if (signal < 50) { signal = 40; } else if (signal < 70) { signal = 60; } else if (signal < 90) { signal = 80; } else { signal = 100; }
            this.picSignalStrengthValue.Image = Shared.Images.Image.LoadImage("Wsignal_" + signal + ".png");
        }
        #endregion

        #region Advanced Tab
        private void chkValidateServerCert_CheckedChanged(object sender, System.EventArgs e) {
            // The Tag keeps "ON" or "OFF" to match the current checked state.
            chkValidateServerCert.Tag = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).Checked ? "ON" : "OFF";
        }


        #endregion

        #region Control methods

        protected override void ApplyButton_Click(object sender, System.EventArgs e) {
            // Only delegates to the base class, with no extra step here.
            base.ApplyButton_Click(sender, e);
        }


        /// <summary>
        /// When the device reports a new certificate name, it is copied from DeviceConfig into
        /// UserConfig so both agree before the details are redrawn.
        /// </summary>
        private void CertificateName_Change(object sender, ParameterEventArgs e) {
            ((FpDevice)_device).UserConfig.Parameters.CertificateName.FromString(((FpDevice)_device).DeviceConfig.Parameters.CertificateName.ToString());
            UpdateCertificateDetails();
        }
        private void GeneralInfo_Change(object sender, ParameterEventArgs e) {
            // Speed and signal strength changes share this handler.
            UpdateGeneralInfoDevice();
        }

        /// <summary>
        /// Hooks this dialog to live changes of the device's certificate name, speed and signal
        /// strength.
        /// </summary>
        private void WlanSubsystemDlg_Load(object sender, System.EventArgs e) {
            ((FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change += new ParameterEventHandler(CertificateName_Change);
            ((FpDevice)_device).DeviceConfig.Parameters.Speed.Change += new ParameterEventHandler(GeneralInfo_Change);
            ((FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change += new ParameterEventHandler(GeneralInfo_Change);
        }

        /// <summary>
        /// Removing a new delegate with the same target and method detaches the handler added at
        /// load; without this the device's events would keep referencing and calling the closed
        /// dialog.
        /// </summary>
        private void WlanSubsystemDlg_Closing(object sender, CancelEventArgs e) {
            ((FpDevice)_device).DeviceConfig.Parameters.CertificateName.Change -= new ParameterEventHandler(CertificateName_Change);
            ((FpDevice)_device).DeviceConfig.Parameters.Speed.Change -= new ParameterEventHandler(GeneralInfo_Change);
            ((FpDevice)_device).DeviceConfig.Parameters.SignalStrength.Change -= new ParameterEventHandler(GeneralInfo_Change);
        }
        #endregion

    }
}
