using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.UserInterface;
using Quabedor.ESCP.Core.Configuration;
namespace Quabedor.ESCP.Core.UserInterface
{
    public partial class WlanSubsystemDlg : SubsystemDlgBase
    {
        #region Windows Form Designer generated code

        private void UpdateAuthenticationOptions()
        {
            try
            {
                Configset cfg = ((ESCPDevice)this._device).UserConfig;
                if ((AuthenticationDWEP.Checked && !AuthenticationDWEP.Enabled) || (AuthenticationWPA.Checked && !AuthenticationWPA.Enabled))
                {
                    this.AuthenticationNone.Checked = true;
                }
                if (this.AuthenticationNone.Checked)
                {
                    ultraLabel45.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    ultraLabel25.Enabled = false;
                    cmbProtocolWpa.Enabled = false;
                    cmbWPA.Enabled = false;
                    swepGroup.Visible = true;
                    EnableStaticWEP(false);
                    this.protocolGroup.Visible = false;
                    this.wpapskGroup.Visible = false;
                    this.EnableStaticWEP(false);
                    this.EnableCertificate(false);
                    cfg.Parameters.EapType.FromString("0");
                    cfg.Parameters.WpaEnable.FromString("0");
                    cfg.Parameters.Wpa2Enable.FromString("0");
                    if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                    {
                        cfg.Parameters.WpaWpa2Mixed.FromString("0");
                    }

                    cfg.Parameters.WepActiveKey.FromString("0");
                    cfg.Parameters.WepOnOff.FromString("0");
                    cfg.Parameters.WpaPresharedKey.FromString("");
                    this.ultraLabel8.Enabled = false;
                    this.AuthenticationMode.Enabled = false;
                    this.ultraLabel8.Visible = false;
                    this.AuthenticationMode.Visible = false;
                    if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                    {
                        cfg.Parameters.Authentication.FromString("0");
                        this.AuthenticationMode.Text = "OPEN";
                    }
                    else
                    {
                        cfg.Parameters.Authentication.FromString("2");
                        this.AuthenticationMode.Text = "AUTO";
                    }
                }
                else if (this.AuthenticationSWEP.Checked)
                {
                    ultraLabel45.Enabled = false;
                    cmbProtocolDwep.Enabled = false;
                    ultraLabel25.Enabled = false;
                    cmbProtocolWpa.Enabled = false;
                    cmbWPA.Enabled = false;
                    swepGroup.Visible = true;
                    this.protocolGroup.Visible = false;
                    this.wpapskGroup.Visible = false;
                    EnableStaticWEP(true);
                    this.EnableCertificate(false);
                    this.CertBrowseButton.Enabled = false;
                    cfg.Parameters.EapType.FromString("0");
                    cfg.Parameters.WpaPresharedKey.FromString("");
                    cfg.Parameters.WpaEnable.FromString("0");
                    cfg.Parameters.Wpa2Enable.FromString("0");
                    if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                    {
                        cfg.Parameters.WpaWpa2Mixed.FromString("0");
                    }

                    cfg.Parameters.WepOnOff.FromString("1");
                    //if no active WEP key is selected, use the first non-empty key (0 if all are empty)
                    if (WepActiveKey.SelectedIndex == 0)
                    {
                        int keyIndex = 0;
                        if (WepKey1.Text != "")
                        {
                            keyIndex = 1;
                        }
                        else
                            if (WepKey2.Text != "")
                            {
                                keyIndex = 2;

                            }
                            else
                                if (WepKey3.Text != "")
                                {
                                    keyIndex = 3;
                                }
                                else
                                    if (WepKey4.Text != "")
                                    {
                                        keyIndex = 4;
                                    }

                        WepActiveKey.SelectedIndex = keyIndex;
                        cfg.Parameters.WepActiveKey.FromString(keyIndex.ToString());
                    }
                        this.ultraLabel8.Enabled = true;
                        this.AuthenticationMode.Enabled = true;
                        if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                        {
                            this.ultraLabel8.Visible =false ;
                            this.AuthenticationMode.Visible = false;
                            cfg.Parameters.Authentication.FromString("0");
                            this.AuthenticationMode.Text = "OPEN";
                        }
                        else
                        {
                            this.ultraLabel8.Visible = true;
                            this.AuthenticationMode.Visible = true;
                            bool found = false;
                            foreach (string idx in this.AuthenticationMode.Items)
                            {
                                if (idx == "SHARED")
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                this.AuthenticationMode.Items.Add("SHARED");
                            }
                            if (((string)cfg.Parameters.Authentication) == "0")
                            {
                                this.AuthenticationMode.Text = "OPEN";
                            }
                            else if (((string)cfg.Parameters.Authentication) == "1")
                            {
                                this.AuthenticationMode.Text = "SHARED";
                            }
                            else
                            {
                                this.AuthenticationMode.Text = "AUTO";
                            }
                        }
                    }
                    else if (this.AuthenticationDWEP.Checked)
                    {
                        ultraLabel45.Enabled = true;
                        cmbProtocolDwep.Enabled = this.AuthenticationDWEP.Enabled;
                        ultraLabel25.Enabled = false;
                        cmbProtocolWpa.Enabled = false;
                        cmbWPA.Enabled = false;
                        swepGroup.Visible = false;
                        this.protocolGroup.Visible = true;
                        this.wpapskGroup.Visible = false;
                        //SHARED is not supported when DWEP checked, remove it from AuthenticationMode
                        bool found = false;
                        foreach (string ss in this.AuthenticationMode.Items)
                        {
                            if (ss == "SHARED")
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            this.AuthenticationMode.Items.Remove("SHARED");
                        }
                        this.ultraLabel8.Enabled = false;
                        this.AuthenticationMode.Enabled = false;
                        this.ultraLabel8.Visible = true;
                        this.AuthenticationMode.Visible = true;
                        if (((string)cfg.Parameters.Authentication) == "0")
                        {
                            this.AuthenticationMode.Text = "OPEN";
                        }
                        else if (((string)cfg.Parameters.Authentication) == "1")
                        {
                            this.AuthenticationMode.Text = "SHARED";
                        }
                        else
                        {
                            this.AuthenticationMode.Text = "AUTO";
                        }

                        if (this.cmbProtocolDwep.Text.Equals("TTLS"))
                        {
                            this.ultraLabel8.Enabled = true;
                            this.AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "AUTO";
                                cfg.Parameters.Authentication.FromString("2");
                            }
                            else if (((string)cfg.Parameters.Authentication) == "0")
                            {
                                this.AuthenticationMode.Text = "OPEN";
                            }
                            else if (((string)cfg.Parameters.Authentication) == "1")
                            {
                                this.AuthenticationMode.Text = "SHARED";
                            }
                            else
                            {
                                this.AuthenticationMode.Text = "AUTO";
                            }
                            EnableTTLS();
                            this.EnableCertificate(true);
                            if (InnerAuthentication.Text == "PAP")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("0");
                            }
                            else if (InnerAuthentication.Text == "MSCHAPv2")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("1");
                            }
                            else if (InnerAuthentication.Text == "EAP/MSCHAPv2")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("2");
                            }
                            else if (InnerAuthentication.Text == "EAP/MD5")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("3");
                            }
                            else
                            {
                                cfg.Parameters.InnerAuthentication.FromString("4");
                            }
                        }
                        else if (this.cmbProtocolDwep.Text.Equals("LEAP"))
                        {
                            this.ultraLabel8.Enabled = true;
                            this.AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "AUTO";
                                cfg.Parameters.Authentication.FromString("2");
                            }
                            else if (((string)cfg.Parameters.Authentication) == "0")
                            {
                                this.AuthenticationMode.Text = "OPEN";
                            }
                            else if (((string)cfg.Parameters.Authentication) == "1")
                            {
                                this.AuthenticationMode.Text = "SHARED";
                            }
                            else
                            {
                                this.AuthenticationMode.Text = "AUTO";
                            }
                            this.EnableLEAP();
                            this.EnableCertificate(false);
                        }
                        else if (this.cmbProtocolDwep.Text.Equals("PEAP"))
                        {
                            this.ultraLabel8.Enabled = true;
                            this.AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "AUTO";
                                cfg.Parameters.Authentication.FromString("2");
                            }
                            else if (((string)cfg.Parameters.Authentication) == "0")
                            {
                                this.AuthenticationMode.Text = "OPEN";
                            }
                            else if (((string)cfg.Parameters.Authentication) == "1")
                            {
                                this.AuthenticationMode.Text = "SHARED";
                            }
                            else
                            {
                                this.AuthenticationMode.Text = "AUTO";
                            }
                            EnablePEAP();
                            this.EnableCertificate(true);
                        }
                        else if (this.cmbProtocolDwep.Text.Equals("EAP-FAST"))
                        {
                            this.ultraLabel8.Enabled = true;
                            this.AuthenticationMode.Enabled = true;
                            if (AuthenticationMode.Text.Equals("SHARED"))
                            {
                                AuthenticationMode.Text = "AUTO";
                                cfg.Parameters.Authentication.FromString("2");
                            }
                            else if (((string)cfg.Parameters.Authentication) == "0")
                            {
                                this.AuthenticationMode.Text = "OPEN";
                            }
                            else if (((string)cfg.Parameters.Authentication) == "1")
                            {
                                this.AuthenticationMode.Text = "SHARED";
                            }
                            else
                            {
                                this.AuthenticationMode.Text = "AUTO";
                            }
                            EnableFAST();
                            this.EnableCertificate(false);
                        }
                        if (this.cmbProtocolDwep.Text == "TTLS")
                            cfg.Parameters.EapType.FromString("1");
                        else if (this.cmbProtocolDwep.Text == "LEAP")
                            cfg.Parameters.EapType.FromString("2");
                        else if (this.cmbProtocolDwep.Text == "PEAP")
                            cfg.Parameters.EapType.FromString("3");
                        else if (this.cmbProtocolDwep.Text == "EAP-FAST")
                            cfg.Parameters.EapType.FromString("4");
                        cfg.Parameters.WepOnOff.FromString("1");
                        cfg.Parameters.WpaEnable.FromString("0");
                        cfg.Parameters.Wpa2Enable.FromString("0");
                        cfg.Parameters.WepActiveKey.FromString("0");
                    cfg.Parameters.Wep1.FromString("");
                    cfg.Parameters.Wep2.FromString("");
                    cfg.Parameters.Wep3.FromString("");
                    cfg.Parameters.Wep4.FromString("");
                        cfg.Parameters.WpaPresharedKey.FromString("");
                        if (this.cmbProtocolDwep.Text.Equals("TTLS") || this.cmbProtocolDwep.Text.Equals("PEAP"))
                        {                            
                            if (this.chkValidateServerCert.Checked)
                            {
                                this.CertificateGroup.Enabled = true;
                            }
                            else
                            {
                                this.CertificateGroup.Enabled = false;
                            }
                        }

                        if (((string)cfg.Parameters.Authentication) == "0")
                        {
                            this.AuthenticationMode.Text = "OPEN";
                        }
                        else if (((string)cfg.Parameters.Authentication) == "1")
                        {
                            this.AuthenticationMode.Text = "SHARED";
                        }
                        else
                        {
                            this.AuthenticationMode.Text = "AUTO";
                        }
                        if (this.InnerChange_Main)
                        {
                            if (cfg.Parameters.EapType.ToString().Equals("1") || cfg.Parameters.EapType.ToString().Equals("3") || cfg.Parameters.EapType.ToString().Equals("4"))
                            {
                                this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                cfg.Parameters.InnerAuthentication.FromString("1");
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "0")
                            {
                                this.InnerAuthentication.SelectedItem = "PAP";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "1")
                            {
                                this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "2")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "3")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MD5";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "4")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/GTC";
                            }
                        }
                        else
                        {
                            if (((string)cfg.Parameters.InnerAuthentication) == "0")
                            {
                                this.InnerAuthentication.SelectedItem = "PAP";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "1")
                            {
                                this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "2")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "3")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MD5";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "4")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/GTC";
                            }
                        }
                    }
                    else if (this.AuthenticationWPA.Checked)
                    {
                        ultraLabel45.Enabled = false;
                        cmbProtocolDwep.Enabled = false;
                        ultraLabel25.Enabled = true;
                        cmbProtocolWpa.Enabled = this.AuthenticationWPA.Enabled;
                        cmbWPA.Enabled = this.AuthenticationWPA.Enabled;
                        swepGroup.Visible = false;
                        this.protocolGroup.Visible = true;
                        this.wpapskGroup.Visible = false;
                        if (this.cmbProtocolWpa.Text.Equals("TTLS"))
                        {
                            EnableTTLS();
                            this.EnableCertificate(true);

                            cfg.Parameters.EapType.FromString("1");
                            if (InnerAuthentication.Text == "PAP")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("0");
                            }
                            else if (InnerAuthentication.Text == "MSCHAPv2")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("1");
                            }
                            else if (InnerAuthentication.Text == "EAP/MSCHAPv2")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("2");
                            }
                            else if (InnerAuthentication.Text == "EAP/MD5")
                            {
                                cfg.Parameters.InnerAuthentication.FromString("3");
                            }
                            else
                            {
                                cfg.Parameters.InnerAuthentication.FromString("4");
                            }
                            cfg.Parameters.WpaPresharedKey.FromString("");
                        }
                        else if (this.cmbProtocolWpa.Text.Equals("LEAP"))
                        {
                            this.EnableLEAP();
                            this.EnableCertificate(false);
                            cfg.Parameters.EapType.FromString("2");
                            cfg.Parameters.WpaPresharedKey.FromString("");
                        }
                        else if (this.cmbProtocolWpa.Text.Equals("PEAP"))
                        {
                            this.EnablePEAP();
                            this.EnableCertificate(true);
                            cfg.Parameters.EapType.FromString("3");
                            cfg.Parameters.WpaPresharedKey.FromString("");
                        }
                        else if (this.cmbProtocolWpa.Text.Equals("EAP-FAST"))
                        {
                            this.EnableFAST();
                            this.EnableCertificate(false);
                            cfg.Parameters.EapType.FromString("4");
                            cfg.Parameters.WpaPresharedKey.FromString("");
                        }
                        else if (this.cmbProtocolWpa.Text.Equals("TLS"))
                        {
                            this.EnableTLS();
                            this.EnableCertificate(true);
                            cfg.Parameters.EapType.FromString(this.cmbProtocolWpa.Text);
                        }
                        else
                        {
                            this.protocolGroup.Visible = false;
                            this.wpapskGroup.Visible = true;
                            this.EnableCertificate(false);
                            cfg.Parameters.EapType.FromString("0");
                            cfg.Parameters.WpaPresharedKey.FromString(this.PresharedKey.Text);
                        }
                        if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                        {
                            if (this.cmbWPA.SelectedItem.ToString() == "WPA/WPA2 Mixed")
                            {
                                cfg.Parameters.WpaWpa2Mixed.FromString("4");
                                cfg.Parameters.Wpa2Enable.FromString("0");
                            }
                            else if (this.cmbWPA.Text.Equals("WPA2"))
                            {
                                cfg.Parameters.WpaWpa2Mixed.FromString("0");
                                cfg.Parameters.Wpa2Enable.FromString("3");
                            }
                            cfg.Parameters.WpaEnable.FromString("0");
                        }
                        else
                        {
                            if (this.cmbWPA.SelectedItem.ToString() == "WPA")
                            {
                                cfg.Parameters.WpaEnable.FromString("2");
                                cfg.Parameters.Wpa2Enable.FromString("0");
                            }
                            else if (this.cmbWPA.Text.Equals("WPA2"))
                            {
                                cfg.Parameters.WpaEnable.FromString("0");
                                cfg.Parameters.Wpa2Enable.FromString("3");
                            }
                        }

                        cfg.Parameters.WepOnOff.FromString("0");
                        cfg.Parameters.WepActiveKey.FromString("0");
                        this.ultraLabel8.Enabled = false;
                        this.AuthenticationMode.Enabled = false;
                        if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                        {
                            this.ultraLabel8.Visible = false;
                            this.AuthenticationMode.Visible = false;
                        }
                        else
                        {
                            this.ultraLabel8.Visible = true;
                            this.AuthenticationMode.Visible = true;
                        }
                        cfg.Parameters.Authentication.FromString("0");
                        this.AuthenticationMode.Text = "OPEN";
                        if (this.cmbProtocolWpa.Enabled)
                        {
                            if (this.cmbProtocolWpa.Text.Equals("TTLS") || this.cmbProtocolWpa.Text.Equals("PEAP") || this.cmbProtocolWpa.Text.Equals("TLS"))
                            {
                                this.chkValidateServerCert.Visible = true;
                                this.chkValidateServerCert.Enabled = true;
                            }
                            else
                            {
                                this.chkValidateServerCert.Visible = false;
                                this.chkValidateServerCert.Enabled = false;
                            }
                        }
                        else
                        {
                            this.chkValidateServerCert.Visible = false;
                            this.chkValidateServerCert.Enabled = false;
                        }
                        if (this.cmbProtocolWpa.Text.Equals("TTLS") || this.cmbProtocolWpa.Text.Equals("PEAP") || this.cmbProtocolWpa.Text.Equals("TLS"))
                        {                            
                            if (this.chkValidateServerCert.Checked)
                            {
                                this.CertificateGroup.Enabled = true;
                            }
                            else
                            {
                                this.CertificateGroup.Enabled = false;
                            }
                        }
                        if (this.InnerChange_Main)
                        {
                            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
                            {
                                if (cfg.Parameters.EapType.ToString().Equals("1") || cfg.Parameters.EapType.ToString().Equals("4"))
                                {
                                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                    cfg.Parameters.InnerAuthentication.FromString("1");
                                }
                                else if (cfg.Parameters.EapType.ToString().Equals("3"))
                                {
                                    cfg.Parameters.InnerAuthentication.FromString("2");
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "0")
                                {
                                    this.InnerAuthentication.SelectedItem = "PAP";
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "1")
                                {
                                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                }
                            }
                            else
                            {
                                if (cfg.Parameters.EapType.ToString().Equals("1") || cfg.Parameters.EapType.ToString().Equals("3") || cfg.Parameters.EapType.ToString().Equals("4"))
                                {
                                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                    cfg.Parameters.InnerAuthentication.FromString("1");
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "0")
                                {
                                    this.InnerAuthentication.SelectedItem = "PAP";
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "1")
                                {
                                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "2")
                                {
                                    this.InnerAuthentication.SelectedItem = "EAP/MSCHAPv2";
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "3")
                                {
                                    this.InnerAuthentication.SelectedItem = "EAP/MD5";
                                }
                                else if (((string)cfg.Parameters.InnerAuthentication) == "4")
                                {
                                    this.InnerAuthentication.SelectedItem = "EAP/GTC";
                                }
                            }
                        }
                        else
                        {
                            if (((string)cfg.Parameters.InnerAuthentication) == "0")
                            {
                                this.InnerAuthentication.SelectedItem = "PAP";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "1")
                            {
                                this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "2")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MSCHAPv2";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "3")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/MD5";
                            }
                            else if (((string)cfg.Parameters.InnerAuthentication) == "4")
                            {
                                this.InnerAuthentication.SelectedItem = "EAP/GTC";
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void EnableTTLS()
        {
            this.protocolGroup.Text = "TTLS Settings";
            this.ultraLabel21.Enabled = true;
            this.OuterName.Enabled = true;
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;
            this.ultraLabel20.Enabled = true;
            this.InnerAuthentication.Enabled = true;
            this.ultraLabel23.Enabled = true;
            this.ServerCommonName1.Enabled = true;
            this.ultraLabel24.Enabled = true;
            this.ServerCommonName2.Enabled = true;
            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;
            this.ultraLabel20.Visible = true;
            this.InnerAuthentication.Visible = true;
            Configset cfg = ((ESCPDevice)this._device).UserConfig;
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                this.ultraLabel21.Visible = false;
                this.OuterName.Visible = false;
                this.ultraLabel23.Visible = false;
                this.ServerCommonName1.Visible = false;
                this.ultraLabel24.Visible = false;
                this.ServerCommonName2.Visible = false;
            }
            else
            {
                this.ultraLabel21.Visible = true;
                this.OuterName.Visible = true;
                this.ultraLabel23.Visible = true;
                this.ServerCommonName1.Visible = true;
                this.ultraLabel24.Visible = true;
                this.ServerCommonName2.Visible = true;
            }
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                this.chkValidateServerCert.Location = new System.Drawing.Point(16, 120);
            }
            else
            {
                this.ultraLabel23.Location = new System.Drawing.Point(8, 125);
                this.ServerCommonName1.Location = new System.Drawing.Point(144, 120);
                this.ultraLabel24.Location = new System.Drawing.Point(8, 149);
                this.ServerCommonName2.Location = new System.Drawing.Point(144, 144);
                this.chkValidateServerCert.Location = new System.Drawing.Point(16, 173);
            }
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                this.InnerAuthentication.Items.Clear();
                this.InnerAuthentication.Items.Add("MSCHAPv2");
                this.InnerAuthentication.Items.Add("PAP");
                if (cfg.Parameters.InnerAuthentication.ToString() == "1" || cfg.Parameters.InnerAuthentication.ToString() == "0")
                {
                    if (cfg.Parameters.InnerAuthentication.ToString() == "1")
                    {
                        this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                    }
                    else
                    { this.InnerAuthentication.SelectedItem = "PAP"; }
                }
                else
                {
                    this.InnerAuthentication.SelectedItem = "MSCHAPv2";
                }
            }
            else
            {
                bool found = false;
                foreach (string idx in this.InnerAuthentication.Items)
                {
                    if (idx == "PAP")
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    this.InnerAuthentication.Items.Add("PAP");
                }
                found = false;
                foreach (string idx in this.InnerAuthentication.Items)
                {
                    if (idx == "EAP/MSCHAPv2")
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    this.InnerAuthentication.Items.Add("EAP/MSCHAPv2");
                }
            }
            this.chkValidateServerCert.Enabled = true;
            this.chkValidateServerCert.Visible = true;
            this.chkAcqPAC.Enabled = true;
        }
        private void EnablePEAP()
        {
            this.protocolGroup.Text = "PEAP Settings";
            this.ultraLabel33.Enabled = true;
            this.EapUser.Enabled = true;
            this.ultraLabel19.Enabled = true;
            this.EapPassword.Enabled = true;
            this.ultraLabel20.Enabled = true;
            this.InnerAuthentication.Enabled = true;
            this.ultraLabel21.Enabled = false;
            this.OuterName.Enabled = false;
            this.ultraLabel23.Enabled = true;
            this.ServerCommonName1.Enabled = true;
            this.ultraLabel24.Enabled = true;
            this.ServerCommonName2.Enabled = true;
            this.ultraLabel33.Visible = true;
            this.EapUser.Visible = true;
            this.ultraLabel19.Visible = true;
            this.EapPassword.Visible = true;
            Configset cfg = ((ESCPDevice)this._device).UserConfig;
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                this.ultraLabel20.Visible = false;
                this.InnerAuthentication.Visible = false;
                this.ultraLabel21.Visible = false;
                this.OuterName.Visible = false;
                this.ultraLabel23.Visible = false;
                this.ServerCommonName1.Visible = false;
                this.ultraLabel24.Visible = false;
                this.ServerCommonName2.Visible = false;
            }
            else
            {
                this.ultraLabel20.Visible = true;
                this.InnerAuthentication.Visible = true;
                this.ultraLabel21.Visible = true;
                this.OuterName.Visible = true;
                this.ultraLabel23.Visible = true;
                this.ServerCommonName1.Visible = true;
                this.ultraLabel24.Visible = true;
                this.ServerCommonName2.Visible = true;
            }
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                this.chkValidateServerCert.Location = new System.Drawing.Point(16, 96);
            }
            else
            {
                this.ultraLabel23.Location = new System.Drawing.Point(8, 125);
                this.ServerCommonName1.Location = new System.Drawing.Point(144, 120);
                this.ultraLabel24.Location = new System.Drawing.Point(8, 149);
                this.ServerCommonName2.Location = new System.Drawing.Point(144, 144);
                this.chkValidateServerCert.Location = new System.Drawing.Point(16, 173);
            }
            if (cfg.Parameters.Band.Active && cfg.Parameters.Band.ToString() != "")
            {
                cfg.Parameters.InnerAuthentication.FromString("2");
            }
            else
            {
                foreach (string AutSet in this.InnerAuthentication.Items)
                {
                    if (AutSet == "PAP" || AutSet == "EAP/MSCHAPv2")
                    {
                        this.InnerAuthentication.Items.Remove("PAP");
                        this.InnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                        if (this.InnerAuthentication.SelectedIndex < 0)
                            this.InnerAuthentication.SelectedIndex = 0;
                        break;
                    }
                }
            }
            this.chkValidateServerCert.Enabled = true;
            this.chkValidateServerCert.Visible = true;
            this.chkAcqPAC.Enabled = true;
        }
        #endregion
    }
}
