/*
 * Binds the WLAN dialog's controls to parameters of the device's user configuration, and fills the
 * read-only general-info labels from either the user or the device configuration.
 * RelateControlAndParameters registers control/parameter pairs in _relations. It picks which
 * parameter backs a control by checking which parameters are Active and whether Band has a
 * non-empty value, and it hides controls and their labels when no candidate parameter is active.
 * UpdateGeneralInfo and UpdateGeneralInfoDevice write the same labels in the same way, reading
 * UserConfig and DeviceConfig respectively. Authentication_Changed refreshes authentication
 * options and flow buttons, but not while loadData is set.
 */
using System;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Device;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
 
namespace Quabedor.ESCP.Core.UserInterface
{
    public partial class WlanSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Every relation comes from the user configuration, not the device configuration. A
        /// control that is neither added here nor hidden keeps its designer state and gets no
        /// parameter.
        /// </summary>
        protected override void RelateControlAndParameters()
        {

            Configset configset = ((ESCPDevice)_device).UserConfig;

            _relations.Add( Ssid,                               configset.Parameters.Ssid );
            _relations.Add( RegionCode,                         configset.Parameters.Region );
            _relations.Add( RegionUnlockCode,                   configset.Parameters.RegionUnlockCode );
            _relations.Add( WepKey1,                            configset.Parameters.Wep1 );
            _relations.Add( WepKey2,                            configset.Parameters.Wep2 );
            _relations.Add( WepKey3,                            configset.Parameters.Wep3 );
            _relations.Add( WepKey4,                            configset.Parameters.Wep4 );
            _relations.Add( WepActiveKey,                       configset.Parameters.WepActiveKey );
            _relations.Add( PresharedKey,                       configset.Parameters.WpaPresharedKey );
            _relations.Add( EapUser,                            configset.Parameters.EapUser );
            _relations.Add( EapPassword,                        configset.Parameters.EapPassword );
            _relations.Add( InnerAuthentication,                configset.Parameters.InnerAuthentication );
            // Band being active with a non-empty value works as a switch across this method. When
            // it holds, OuterName and both server common name controls get no relation, and
            // chkAdhoc and cmbBand are bound further down instead.
            if (!configset.Parameters.Band.Active || configset.Parameters.Band.ToString() == ""   )
                _relations.Add( OuterName,                          configset.Parameters.OuterName );
            if (!configset.Parameters.Band.Active || configset.Parameters.Band.ToString() == "")
            {
                _relations.Add( ServerCommonName1,                  configset.Parameters.ServerCommonName1 );
                _relations.Add( ServerCommonName2,                  configset.Parameters.ServerCommonName2 );
            }
            // The PAC controls are bound only when PACName and PACValidation are both active and
            // the model string contains "PB". PACName itself is only tested and never bound.
            if (configset.Parameters.PACName.Active && configset.Parameters.PACValidation.Active && ((ESCPDevice)_device).Model.Contains("PB"))
            {
                _relations.Add( chkAcqPAC,                          configset.Parameters.PACValidation );
                _relations.Add( PACPassword,                        configset.Parameters.PACPassword );
                _relations.Add( PACPath,                            configset.Parameters.PACPath );
            }
            // Server certificate validation, its password and its path are bound whatever the
            // model or band state.
            _relations.Add( chkValidateServerCert,              configset.Parameters.CertValidation );
            _relations.Add( CertPassword,                       configset.Parameters.CertificatePassword );
            _relations.Add( CertificatePath,                    configset.Parameters.CertificatePath );

            // The password is bound together with the path, but only the path parameter's Active
            // flag is checked. The same holds for the client key pair below.
            if (configset.Parameters.ClientCertificatePath.Active)
            {
                _relations.Add(txtClientCertificatePath, configset.Parameters.ClientCertificatePath);
                _relations.Add(txtClientCertPassword, configset.Parameters.ClientCertificatePassword);
            }

            if (configset.Parameters.ClientKeyPath.Active)
            {
                _relations.Add(txtClientKeyPath, configset.Parameters.ClientKeyPath);
                _relations.Add(txtClientKeyPassword, configset.Parameters.ClientKeyPassword);
            }

            // Roaming prefers the full Roaming parameter over RoamingWithoutRoamingOff. If neither
            // is active, the combo and its label ultraLabel5 are hidden together, so no empty
            // field is shown.
            if (configset.Parameters.Roaming.Active)
            {
                _relations.Add(Roaming, configset.Parameters.Roaming);
            }
            else if (configset.Parameters.RoamingWithoutRoamingOff.Active)
            {
                _relations.Add(Roaming, configset.Parameters.RoamingWithoutRoamingOff);
            }
            else
            {
                Roaming.Visible = false;
                ultraLabel5.Visible = false;
            }

            // Same fallback as roaming: use Authentication if active, otherwise
            // AuthenticationWithoutAuto, otherwise hide the control and ultraLabel8.
            if (configset.Parameters.Authentication.Active)
            {
                _relations.Add(AuthenticationMode, configset.Parameters.Authentication);
            }
            else if (configset.Parameters.AuthenticationWithoutAuto.Active)
            {
                _relations.Add(AuthenticationMode, configset.Parameters.AuthenticationWithoutAuto);
            }
            else
            {
                AuthenticationMode.Visible = false;
                ultraLabel8.Visible = false;
            }

            // PowerMode has no fallback parameter, so when it is inactive the control and
            // ultraLabel6 are hidden.
            if (configset.Parameters.PowerMode.Active)
            {
                _relations.Add(PowerMode, configset.Parameters.PowerMode);
            }
            else
            {
                PowerMode.Visible = false;
                ultraLabel6.Visible = false;
            }

            // In the band case, chkAdhoc is bound to Mode and then set directly. It is checked
            // only when Mode's text is exactly "DIRECT" (case-sensitive Equals), so "direct" or an
            // empty Mode leaves it unchecked. cmbChannel gets no relation in this branch.
            if (configset.Parameters.Band.Active && configset.Parameters.Band.ToString() != "")
            {
                _relations.Add(chkAdhoc, configset.Parameters.Mode);
                if (configset.Parameters.Mode.ToString().Equals("DIRECT"))
                    chkAdhoc.Checked = true;
                else
                    chkAdhoc.Checked = false;
            }
            else if (configset.Parameters.AdHoc.Active)
            {
                _relations.Add(chkAdhoc, configset.Parameters.AdHoc);
                _relations.Add(cmbChannel, configset.Parameters.Channel);
            }
            else
            {
                chkAdhoc.Visible = false;
                cmbChannel.Visible = false;
                lblChannel.Visible = false;
            }
            // This tests the same band condition as the branch above, so cmbBand is bound exactly
            // when chkAdhoc was bound to Mode.
            if (configset.Parameters.Band.Active && configset.Parameters.Band.ToString() != "")
            {
                _relations.Add(cmbBand, configset.Parameters.Band);
            }
        }

        /// <summary>
        /// Shows the status values held in the user configuration.
        /// </summary>
        private void UpdateGeneralInfo()
        {
            // Any exception is swallowed. Labels set before the failing line keep their new text,
            // and the later ones keep whatever they showed before.
            try
            {
                ParameterCol param = ((ESCPDevice)_device).UserConfig.Parameters;

                // USB forces "Disconnected", 0% and 0 Mbps. Any CommType other than USB, Serial,
                // Disconnected or Network leaves lblConnected unchanged.
                if (((ESCPDevice)_device).ConnectionInfo.CommType == CommType.USB)
                {
                    lblConnected.Text = "Disconnected";
                    lblSignalStrength.Text = string.Format("{0}%", 0);
                    lblSpeed.Text = string.Format("{0} Mbps", 0);
                }
                else
                {
                    if(((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Serial || ((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Disconnected)
                        lblConnected.Text = "Disconnected";
                    else if (((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Network)
                        lblConnected.Text = "Connected";
                    lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                    // Speed is written only when Band is inactive or empty. Otherwise lblSpeed
                    // keeps its previous text, which may be the "0 Mbps" left by an earlier USB
                    // pass.
                    if (!param.Band.Active || param.Band.ToString() == "")
                    {
                        lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                    }
                }
                // The image is set from the stored signal strength even on USB, so it can differ
                // from the forced 0% label.
                SetSignalImage(param.SignalStrength.Value);
                lblAuthenticated.Text = param.AuthenticationState.ToString();
                lblDefaultRouter.Text = param.DefaultRouter.ToString();
                lblDNSName.Text       = param.PrinterName.ToString();
                lblIPAddress.Text     = param.IpAddress.ToString();
                
                // IpSelection maps "0" to MANUAL, "1" to DHCP and "2" to BOOTP. Any other text,
                // for example "3" or an empty string, falls through to DHCP+BOOTP.
                if(param.IpSelection.ToString() == "0")
                    lblIPSelection.Text = "MANUAL";
                else if (param.IpSelection.ToString() == "1")
                    lblIPSelection.Text = "DHCP";
                else if (param.IpSelection.ToString() == "2")
                    lblIPSelection.Text = "BOOTP";
                else
                    lblIPSelection.Text = "DHCP+BOOTP";

                lblNetmask.Text       = param.Netmask.ToString();
            }
            catch {}
        }
        /// <summary>
        /// Same label logic as UpdateGeneralInfo, but it reads DeviceConfig and batches the label
        /// changes inside SuspendLayout/ResumeLayout.
        /// </summary>
        private void UpdateGeneralInfoDevice()
        {
            try
            {
                // The inner catch swallows failures from reading parameters, as in
                // UpdateGeneralInfo, and the outer finally still resumes layout.
                try
                {
                    this.SuspendLayout();
                    ParameterCol param = ((ESCPDevice)_device).DeviceConfig.Parameters;

                    if (((ESCPDevice)_device).ConnectionInfo.CommType == CommType.USB)
                    {
                        lblConnected.Text = "Disconnected";
                        lblSignalStrength.Text = string.Format("{0}%", 0);
                        lblSpeed.Text = string.Format("{0} Mbps", 0);
                    }
                    else
                    {
                        if (((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Serial || ((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Disconnected)
                            lblConnected.Text = "Disconnected";
                        else if (((ESCPDevice)_device).ConnectionInfo.CommType == CommType.Network)
                            lblConnected.Text = "Connected";
                        lblSignalStrength.Text = string.Format("{0}%", param.SignalStrength.ToString());
                        if (!param.Band.Active || param.Band.ToString() == "")
                        {
                            lblSpeed.Text = string.Format("{0} Mbps", param.Speed.ToString());
                        }
                    }
                    SetSignalImage(param.SignalStrength.Value);
                    lblAuthenticated.Text = param.AuthenticationState.ToString();
                    lblDefaultRouter.Text = param.DefaultRouter.ToString();
                    lblDNSName.Text = param.PrinterName.ToString();
                    lblIPAddress.Text = param.IpAddress.ToString();

                    if (param.IpSelection.ToString() == "0")
                        lblIPSelection.Text = "MANUAL";
                    else if (param.IpSelection.ToString() == "1")
                        lblIPSelection.Text = "DHCP";
                    else if (param.IpSelection.ToString() == "2")
                        lblIPSelection.Text = "BOOTP";
                    else
                        lblIPSelection.Text = "DHCP+BOOTP";

                    lblNetmask.Text = param.Netmask.ToString();
                }
                catch { }
            }
            finally
            {
                // Passing true performs the layout postponed since SuspendLayout. Without this
                // call the dialog would stay suspended after every refresh.
                this.ResumeLayout(true);
            }
        }

        // WPA Specific handlers
        private void Authentication_Changed(Object sender, EventArgs e)
        {
            // While loadData is true the handler returns at once, so InnerChange_Main is not set
            // and SetFlowButtons is not called.
            if (loadData) { return; }
            // Set before the sender checks, so any change outside loading marks the main page as
            // changed, even if the options are not refreshed.
            InnerChange_Main = true;
            // A radio button switch raises the event for both the button being unchecked and the
            // one being checked. Only the checked one refreshes options, so a switch updates once.
            // A combo change refreshes options only while the DWEP or WPA mode is selected.
            if (sender is RadioButton && ((RadioButton)sender).Checked)
                UpdateAuthenticationOptions();
            else if (sender is ComboBox && (AuthenticationDWEP.Checked || AuthenticationWPA.Checked))
                UpdateAuthenticationOptions();
            // Called for every handled change, whether or not the options were refreshed.
            SetFlowButtons();
        }
        

    }
}
