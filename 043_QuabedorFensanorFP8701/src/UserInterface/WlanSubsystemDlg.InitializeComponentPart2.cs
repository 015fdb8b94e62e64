namespace Quabedor.Fensanor.FP8701.UserInterface
{
    using System;
    using System.Resources;
    using Infragistics.Win.UltraWinEditors;
    using Quabedor.Fingerprint.Core;
    using Infragistics.Win;
    using System.Drawing;

    public partial class WlanSubsystemDlg : Quabedor.Fingerprint.Core.UserInterface.SubsystemDlgBase
    {
        #region local methods

        // called by the partially generated
        // InitializeComponent() method to get around a
        // design-time quirk that is buried about 2 layers deep...
        private void InitializeComponentPart2()
        {// This function is reinstated so the text resources can be filled
            // during run time.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WlanSubsystemDlg));
            this.AuthenticationWPA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuthenticationWPA.Anchor")));
            this.AuthenticationWPA.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AuthenticationWPA.Appearance")));
            this.AuthenticationWPA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthenticationWPA.BackgroundImage")));
            this.AuthenticationWPA.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationWPA.CheckAlign")));
            this.AuthenticationWPA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuthenticationWPA.Dock")));
            this.AuthenticationWPA.Enabled = ((bool)(resources.GetObject("AuthenticationWPA.Enabled")));
            this.errorProvider.SetError(this.AuthenticationWPA, resources.GetString("AuthenticationWPA.Error"));
            this.AuthenticationWPA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AuthenticationWPA.FlatStyle")));
            this.AuthenticationWPA.Font = ((System.Drawing.Font)(resources.GetObject("AuthenticationWPA.Font")));
            this.errorProvider.SetIconAlignment(this.AuthenticationWPA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AuthenticationWPA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.AuthenticationWPA, ((int)(resources.GetObject("AuthenticationWPA.IconPadding"))));
            this.AuthenticationWPA.Image = ((System.Drawing.Image)(resources.GetObject("AuthenticationWPA.Image")));
            this.AuthenticationWPA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationWPA.ImageAlign")));
            this.AuthenticationWPA.ImageIndex = ((int)(resources.GetObject("AuthenticationWPA.ImageIndex")));
            this.AuthenticationWPA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuthenticationWPA.ImeMode")));
            this.AuthenticationWPA.Location = ((System.Drawing.Point)(resources.GetObject("AuthenticationWPA.Location")));
            this.AuthenticationWPA.Name = "AuthenticationWPA";
            this.AuthenticationWPA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuthenticationWPA.RightToLeft")));
            this.AuthenticationWPA.Size = ((System.Drawing.Size)(resources.GetObject("AuthenticationWPA.Size")));
            this.AuthenticationWPA.TabIndex = ((int)(resources.GetObject("AuthenticationWPA.TabIndex")));
            this.AuthenticationWPA.Text = resources.GetString("AuthenticationWPA.Text");
            this.AuthenticationWPA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationWPA.TextAlign")));
            this.AuthenticationWPA.Visible = ((bool)(resources.GetObject("AuthenticationWPA.Visible")));
            this.AuthenticationWPA.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationDWEP
            // 
            this.AuthenticationDWEP.AccessibleDescription = resources.GetString("AuthenticationDWEP.AccessibleDescription");
            this.AuthenticationDWEP.AccessibleName = resources.GetString("AuthenticationDWEP.AccessibleName");
            this.AuthenticationDWEP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuthenticationDWEP.Anchor")));
            this.AuthenticationDWEP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AuthenticationDWEP.Appearance")));
            this.AuthenticationDWEP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthenticationDWEP.BackgroundImage")));
            this.AuthenticationDWEP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationDWEP.CheckAlign")));
            this.AuthenticationDWEP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuthenticationDWEP.Dock")));
            this.AuthenticationDWEP.Enabled = ((bool)(resources.GetObject("AuthenticationDWEP.Enabled")));
            this.errorProvider.SetError(this.AuthenticationDWEP, resources.GetString("AuthenticationDWEP.Error"));
            this.AuthenticationDWEP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AuthenticationDWEP.FlatStyle")));
            this.AuthenticationDWEP.Font = ((System.Drawing.Font)(resources.GetObject("AuthenticationDWEP.Font")));
            this.errorProvider.SetIconAlignment(this.AuthenticationDWEP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AuthenticationDWEP.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.AuthenticationDWEP, ((int)(resources.GetObject("AuthenticationDWEP.IconPadding"))));
            this.AuthenticationDWEP.Image = ((System.Drawing.Image)(resources.GetObject("AuthenticationDWEP.Image")));
            this.AuthenticationDWEP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationDWEP.ImageAlign")));
            this.AuthenticationDWEP.ImageIndex = ((int)(resources.GetObject("AuthenticationDWEP.ImageIndex")));
            this.AuthenticationDWEP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuthenticationDWEP.ImeMode")));
            this.AuthenticationDWEP.Location = ((System.Drawing.Point)(resources.GetObject("AuthenticationDWEP.Location")));
            this.AuthenticationDWEP.Name = "AuthenticationDWEP";
            this.AuthenticationDWEP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuthenticationDWEP.RightToLeft")));
            this.AuthenticationDWEP.Size = ((System.Drawing.Size)(resources.GetObject("AuthenticationDWEP.Size")));
            this.AuthenticationDWEP.TabIndex = ((int)(resources.GetObject("AuthenticationDWEP.TabIndex")));
            this.AuthenticationDWEP.Text = resources.GetString("AuthenticationDWEP.Text");
            this.AuthenticationDWEP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationDWEP.TextAlign")));
            this.AuthenticationDWEP.Visible = ((bool)(resources.GetObject("AuthenticationDWEP.Visible")));
            this.AuthenticationDWEP.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationSWEP
            // 
            this.AuthenticationSWEP.AccessibleDescription = resources.GetString("AuthenticationSWEP.AccessibleDescription");
            this.AuthenticationSWEP.AccessibleName = resources.GetString("AuthenticationSWEP.AccessibleName");
            this.AuthenticationSWEP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuthenticationSWEP.Anchor")));
            this.AuthenticationSWEP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AuthenticationSWEP.Appearance")));
            this.AuthenticationSWEP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthenticationSWEP.BackgroundImage")));
            this.AuthenticationSWEP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationSWEP.CheckAlign")));
            this.AuthenticationSWEP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuthenticationSWEP.Dock")));
            this.AuthenticationSWEP.Enabled = ((bool)(resources.GetObject("AuthenticationSWEP.Enabled")));
            this.errorProvider.SetError(this.AuthenticationSWEP, resources.GetString("AuthenticationSWEP.Error"));
            this.AuthenticationSWEP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AuthenticationSWEP.FlatStyle")));
            this.AuthenticationSWEP.Font = ((System.Drawing.Font)(resources.GetObject("AuthenticationSWEP.Font")));
            this.errorProvider.SetIconAlignment(this.AuthenticationSWEP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AuthenticationSWEP.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.AuthenticationSWEP, ((int)(resources.GetObject("AuthenticationSWEP.IconPadding"))));
            this.AuthenticationSWEP.Image = ((System.Drawing.Image)(resources.GetObject("AuthenticationSWEP.Image")));
            this.AuthenticationSWEP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationSWEP.ImageAlign")));
            this.AuthenticationSWEP.ImageIndex = ((int)(resources.GetObject("AuthenticationSWEP.ImageIndex")));
            this.AuthenticationSWEP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuthenticationSWEP.ImeMode")));
            this.AuthenticationSWEP.Location = ((System.Drawing.Point)(resources.GetObject("AuthenticationSWEP.Location")));
            this.AuthenticationSWEP.Name = "AuthenticationSWEP";
            this.AuthenticationSWEP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuthenticationSWEP.RightToLeft")));
            this.AuthenticationSWEP.Size = ((System.Drawing.Size)(resources.GetObject("AuthenticationSWEP.Size")));
            this.AuthenticationSWEP.TabIndex = ((int)(resources.GetObject("AuthenticationSWEP.TabIndex")));
            this.AuthenticationSWEP.Text = resources.GetString("AuthenticationSWEP.Text");
            this.AuthenticationSWEP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationSWEP.TextAlign")));
            this.AuthenticationSWEP.Visible = ((bool)(resources.GetObject("AuthenticationSWEP.Visible")));
            this.AuthenticationSWEP.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // AuthenticationNone
            // 
            this.AuthenticationNone.AccessibleDescription = resources.GetString("AuthenticationNone.AccessibleDescription");
            this.AuthenticationNone.AccessibleName = resources.GetString("AuthenticationNone.AccessibleName");
            this.AuthenticationNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuthenticationNone.Anchor")));
            this.AuthenticationNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AuthenticationNone.Appearance")));
            this.AuthenticationNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthenticationNone.BackgroundImage")));
            this.AuthenticationNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationNone.CheckAlign")));
            this.AuthenticationNone.Checked = true;
            this.AuthenticationNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuthenticationNone.Dock")));
            this.AuthenticationNone.Enabled = ((bool)(resources.GetObject("AuthenticationNone.Enabled")));
            this.errorProvider.SetError(this.AuthenticationNone, resources.GetString("AuthenticationNone.Error"));
            this.AuthenticationNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AuthenticationNone.FlatStyle")));
            this.AuthenticationNone.Font = ((System.Drawing.Font)(resources.GetObject("AuthenticationNone.Font")));
            this.errorProvider.SetIconAlignment(this.AuthenticationNone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AuthenticationNone.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.AuthenticationNone, ((int)(resources.GetObject("AuthenticationNone.IconPadding"))));
            this.AuthenticationNone.Image = ((System.Drawing.Image)(resources.GetObject("AuthenticationNone.Image")));
            this.AuthenticationNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationNone.ImageAlign")));
            this.AuthenticationNone.ImageIndex = ((int)(resources.GetObject("AuthenticationNone.ImageIndex")));
            this.AuthenticationNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuthenticationNone.ImeMode")));
            this.AuthenticationNone.Location = ((System.Drawing.Point)(resources.GetObject("AuthenticationNone.Location")));
            this.AuthenticationNone.Name = "AuthenticationNone";
            this.AuthenticationNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuthenticationNone.RightToLeft")));
            this.AuthenticationNone.Size = ((System.Drawing.Size)(resources.GetObject("AuthenticationNone.Size")));
            this.AuthenticationNone.TabIndex = ((int)(resources.GetObject("AuthenticationNone.TabIndex")));
            this.AuthenticationNone.TabStop = true;
            this.AuthenticationNone.Text = resources.GetString("AuthenticationNone.Text");
            this.AuthenticationNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuthenticationNone.TextAlign")));
            this.AuthenticationNone.Visible = ((bool)(resources.GetObject("AuthenticationNone.Visible")));
            this.AuthenticationNone.Click += new System.EventHandler(this.Authentication_Changed);
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AccessibleDescription = resources.GetString("ultraLabel25.AccessibleDescription");
            this.ultraLabel25.AccessibleName = resources.GetString("ultraLabel25.AccessibleName");
            this.ultraLabel25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel25.Anchor")));
            this.ultraLabel25.AutoSize = ((bool)(resources.GetObject("ultraLabel25.AutoSize")));
            this.ultraLabel25.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel25.BackgroundImage")));
            this.ultraLabel25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel25.Dock")));
            this.ultraLabel25.Enabled = ((bool)(resources.GetObject("ultraLabel25.Enabled")));
            this.errorProvider.SetError(this.ultraLabel25, resources.GetString("ultraLabel25.Error"));
            this.ultraLabel25.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel25.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel25.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel25, ((int)(resources.GetObject("ultraLabel25.IconPadding"))));
            this.ultraLabel25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel25.ImeMode")));
            this.ultraLabel25.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel25.Location")));
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel25.RightToLeft")));
            this.ultraLabel25.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel25.Size")));
            this.ultraLabel25.TabIndex = ((int)(resources.GetObject("ultraLabel25.TabIndex")));
            this.ultraLabel25.Text = resources.GetString("ultraLabel25.Text");
            this.ultraLabel25.Visible = ((bool)(resources.GetObject("ultraLabel25.Visible")));
            // 
            // ultraLabel45
            // 
            this.ultraLabel45.AccessibleDescription = resources.GetString("ultraLabel45.AccessibleDescription");
            this.ultraLabel45.AccessibleName = resources.GetString("ultraLabel45.AccessibleName");
            this.ultraLabel45.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel45.Anchor")));
            this.ultraLabel45.AutoSize = ((bool)(resources.GetObject("ultraLabel45.AutoSize")));
            this.ultraLabel45.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel45.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel45.BackgroundImage")));
            this.ultraLabel45.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel45.Dock")));
            this.ultraLabel45.Enabled = ((bool)(resources.GetObject("ultraLabel45.Enabled")));
            this.errorProvider.SetError(this.ultraLabel45, resources.GetString("ultraLabel45.Error"));
            this.ultraLabel45.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel45.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel45, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel45.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel45, ((int)(resources.GetObject("ultraLabel45.IconPadding"))));
            this.ultraLabel45.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel45.ImeMode")));
            this.ultraLabel45.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel45.Location")));
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel45.RightToLeft")));
            this.ultraLabel45.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel45.Size")));
            this.ultraLabel45.TabIndex = ((int)(resources.GetObject("ultraLabel45.TabIndex")));
            this.ultraLabel45.Text = resources.GetString("ultraLabel45.Text");
            this.ultraLabel45.Visible = ((bool)(resources.GetObject("ultraLabel45.Visible")));
            // 
            // AuthenitacionFactoryDefaultButton
            // 
            this.AuthenitacionFactoryDefaultButton.AccessibleDescription = resources.GetString("AuthenitacionFactoryDefaultButton.AccessibleDescription");
            this.AuthenitacionFactoryDefaultButton.AccessibleName = resources.GetString("AuthenitacionFactoryDefaultButton.AccessibleName");
            this.AuthenitacionFactoryDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuthenitacionFactoryDefaultButton.Anchor")));
            this.AuthenitacionFactoryDefaultButton.AutoSize = ((bool)(resources.GetObject("AuthenitacionFactoryDefaultButton.AutoSize")));
            this.AuthenitacionFactoryDefaultButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthenitacionFactoryDefaultButton.BackgroundImage")));
            this.AuthenitacionFactoryDefaultButton.CausesValidation = false;
            this.AuthenitacionFactoryDefaultButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuthenitacionFactoryDefaultButton.Dock")));
            this.AuthenitacionFactoryDefaultButton.Enabled = ((bool)(resources.GetObject("AuthenitacionFactoryDefaultButton.Enabled")));
            this.errorProvider.SetError(this.AuthenitacionFactoryDefaultButton, resources.GetString("AuthenitacionFactoryDefaultButton.Error"));
            this.AuthenitacionFactoryDefaultButton.Font = ((System.Drawing.Font)(resources.GetObject("AuthenitacionFactoryDefaultButton.Font")));
            this.errorProvider.SetIconAlignment(this.AuthenitacionFactoryDefaultButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AuthenitacionFactoryDefaultButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.AuthenitacionFactoryDefaultButton, ((int)(resources.GetObject("AuthenitacionFactoryDefaultButton.IconPadding"))));
            this.AuthenitacionFactoryDefaultButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuthenitacionFactoryDefaultButton.ImeMode")));
            this.AuthenitacionFactoryDefaultButton.Location = ((System.Drawing.Point)(resources.GetObject("AuthenitacionFactoryDefaultButton.Location")));
            this.AuthenitacionFactoryDefaultButton.Name = "AuthenitacionFactoryDefaultButton";
            this.AuthenitacionFactoryDefaultButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuthenitacionFactoryDefaultButton.RightToLeft")));
            this.AuthenitacionFactoryDefaultButton.Size = ((System.Drawing.Size)(resources.GetObject("AuthenitacionFactoryDefaultButton.Size")));
            this.AuthenitacionFactoryDefaultButton.TabIndex = ((int)(resources.GetObject("AuthenitacionFactoryDefaultButton.TabIndex")));
            this.AuthenitacionFactoryDefaultButton.Text = resources.GetString("AuthenitacionFactoryDefaultButton.Text");
            this.AuthenitacionFactoryDefaultButton.Visible = ((bool)(resources.GetObject("AuthenitacionFactoryDefaultButton.Visible")));
            this.AuthenitacionFactoryDefaultButton.Click += new System.EventHandler(this.SecurityTabFactoryDefault_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.AccessibleDescription = resources.GetString("ultraTabPageControl6.AccessibleDescription");
            this.ultraTabPageControl6.AccessibleName = resources.GetString("ultraTabPageControl6.AccessibleName");
            this.ultraTabPageControl6.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl6.AutoScroll")));
            this.ultraTabPageControl6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMargin")));
            this.ultraTabPageControl6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMinSize")));
            this.ultraTabPageControl6.Controls.Add(this.SettingsFactoryDefaultButton);
            this.ultraTabPageControl6.Controls.Add(this.wpapskGroup);
            this.ultraTabPageControl6.Controls.Add(this.swepGroup);
            this.ultraTabPageControl6.Controls.Add(this.protocolGroup);
            this.ultraTabPageControl6.Enabled = ((bool)(resources.GetObject("ultraTabPageControl6.Enabled")));
            this.errorProvider.SetError(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.Error"));
            this.ultraTabPageControl6.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl6.Font")));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl6, ((int)(resources.GetObject("ultraTabPageControl6.IconPadding"))));
            this.ultraTabPageControl6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl6.ImeMode")));
            this.ultraTabPageControl6.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl6.Location")));
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl6.RightToLeft")));
            this.ultraTabPageControl6.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.Size")));
            // 
            // SettingsFactoryDefaultButton
            // 
            this.SettingsFactoryDefaultButton.AccessibleDescription = resources.GetString("SettingsFactoryDefaultButton.AccessibleDescription");
            this.SettingsFactoryDefaultButton.AccessibleName = resources.GetString("SettingsFactoryDefaultButton.AccessibleName");
            this.SettingsFactoryDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SettingsFactoryDefaultButton.Anchor")));
            this.SettingsFactoryDefaultButton.AutoSize = ((bool)(resources.GetObject("SettingsFactoryDefaultButton.AutoSize")));
            this.SettingsFactoryDefaultButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SettingsFactoryDefaultButton.BackgroundImage")));
            this.SettingsFactoryDefaultButton.CausesValidation = false;
            this.SettingsFactoryDefaultButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SettingsFactoryDefaultButton.Dock")));
            this.SettingsFactoryDefaultButton.Enabled = ((bool)(resources.GetObject("SettingsFactoryDefaultButton.Enabled")));
            this.errorProvider.SetError(this.SettingsFactoryDefaultButton, resources.GetString("SettingsFactoryDefaultButton.Error"));
            this.SettingsFactoryDefaultButton.Font = ((System.Drawing.Font)(resources.GetObject("SettingsFactoryDefaultButton.Font")));
            this.errorProvider.SetIconAlignment(this.SettingsFactoryDefaultButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SettingsFactoryDefaultButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.SettingsFactoryDefaultButton, ((int)(resources.GetObject("SettingsFactoryDefaultButton.IconPadding"))));
            this.SettingsFactoryDefaultButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SettingsFactoryDefaultButton.ImeMode")));
            this.SettingsFactoryDefaultButton.Location = ((System.Drawing.Point)(resources.GetObject("SettingsFactoryDefaultButton.Location")));
            this.SettingsFactoryDefaultButton.Name = "SettingsFactoryDefaultButton";
            this.SettingsFactoryDefaultButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SettingsFactoryDefaultButton.RightToLeft")));
            this.SettingsFactoryDefaultButton.Size = ((System.Drawing.Size)(resources.GetObject("SettingsFactoryDefaultButton.Size")));
            this.SettingsFactoryDefaultButton.TabIndex = ((int)(resources.GetObject("SettingsFactoryDefaultButton.TabIndex")));
            this.SettingsFactoryDefaultButton.Text = resources.GetString("SettingsFactoryDefaultButton.Text");
            this.SettingsFactoryDefaultButton.Visible = ((bool)(resources.GetObject("SettingsFactoryDefaultButton.Visible")));
            this.SettingsFactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefault_Click);
            // 
            // wpapskGroup
            // 
            this.wpapskGroup.AccessibleDescription = resources.GetString("wpapskGroup.AccessibleDescription");
            this.wpapskGroup.AccessibleName = resources.GetString("wpapskGroup.AccessibleName");
            this.wpapskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpapskGroup.Anchor")));
            this.wpapskGroup.BackColor = System.Drawing.Color.Transparent;
            this.wpapskGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpapskGroup.BackgroundImage")));
            this.wpapskGroup.Controls.Add(this.ultraLabel49);
            this.wpapskGroup.Controls.Add(this.PresharedKey);
            this.wpapskGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpapskGroup.Dock")));
            this.wpapskGroup.Enabled = ((bool)(resources.GetObject("wpapskGroup.Enabled")));
            this.errorProvider.SetError(this.wpapskGroup, resources.GetString("wpapskGroup.Error"));
            this.wpapskGroup.Font = ((System.Drawing.Font)(resources.GetObject("wpapskGroup.Font")));
            this.errorProvider.SetIconAlignment(this.wpapskGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wpapskGroup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.wpapskGroup, ((int)(resources.GetObject("wpapskGroup.IconPadding"))));
            this.wpapskGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpapskGroup.ImeMode")));
            this.wpapskGroup.Location = ((System.Drawing.Point)(resources.GetObject("wpapskGroup.Location")));
            this.wpapskGroup.Name = "wpapskGroup";
            this.wpapskGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpapskGroup.RightToLeft")));
            this.wpapskGroup.Size = ((System.Drawing.Size)(resources.GetObject("wpapskGroup.Size")));
            this.wpapskGroup.SupportThemes = false;
            this.wpapskGroup.TabIndex = ((int)(resources.GetObject("wpapskGroup.TabIndex")));
            this.wpapskGroup.Text = resources.GetString("wpapskGroup.Text");
            this.wpapskGroup.Visible = ((bool)(resources.GetObject("wpapskGroup.Visible")));
            // 
            // ultraLabel49
            // 
            this.ultraLabel49.AccessibleDescription = resources.GetString("ultraLabel49.AccessibleDescription");
            this.ultraLabel49.AccessibleName = resources.GetString("ultraLabel49.AccessibleName");
            this.ultraLabel49.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel49.Anchor")));
            this.ultraLabel49.AutoSize = ((bool)(resources.GetObject("ultraLabel49.AutoSize")));
            this.ultraLabel49.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel49.BackgroundImage")));
            this.ultraLabel49.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel49.Dock")));
            this.ultraLabel49.Enabled = ((bool)(resources.GetObject("ultraLabel49.Enabled")));
            this.errorProvider.SetError(this.ultraLabel49, resources.GetString("ultraLabel49.Error"));
            this.ultraLabel49.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel49.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel49, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel49.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel49, ((int)(resources.GetObject("ultraLabel49.IconPadding"))));
            this.ultraLabel49.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel49.ImeMode")));
            this.ultraLabel49.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel49.Location")));
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraLabel49.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel49.RightToLeft")));
            this.ultraLabel49.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel49.Size")));
            this.ultraLabel49.TabIndex = ((int)(resources.GetObject("ultraLabel49.TabIndex")));
            this.ultraLabel49.Text = resources.GetString("ultraLabel49.Text");
            this.ultraLabel49.Visible = ((bool)(resources.GetObject("ultraLabel49.Visible")));
            // 
            // PresharedKey
            // 
            this.PresharedKey.AccessibleDescription = resources.GetString("PresharedKey.AccessibleDescription");
            this.PresharedKey.AccessibleName = resources.GetString("PresharedKey.AccessibleName");
            this.PresharedKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PresharedKey.Anchor")));
            this.PresharedKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PresharedKey.BackgroundImage")));
            this.PresharedKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PresharedKey.Dock")));
            this.PresharedKey.Enabled = ((bool)(resources.GetObject("PresharedKey.Enabled")));
            this.errorProvider.SetError(this.PresharedKey, resources.GetString("PresharedKey.Error"));
            this.PresharedKey.Font = ((System.Drawing.Font)(resources.GetObject("PresharedKey.Font")));
            this.errorProvider.SetIconAlignment(this.PresharedKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("PresharedKey.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.PresharedKey, ((int)(resources.GetObject("PresharedKey.IconPadding"))));
            this.PresharedKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PresharedKey.ImeMode")));
            this.PresharedKey.Location = ((System.Drawing.Point)(resources.GetObject("PresharedKey.Location")));
            this.PresharedKey.Multiline = ((bool)(resources.GetObject("PresharedKey.Multiline")));
            this.PresharedKey.Name = "PresharedKey";
            this.PresharedKey.PasswordChar = '*';
            this.PresharedKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PresharedKey.RightToLeft")));
            this.PresharedKey.Size = ((System.Drawing.Size)(resources.GetObject("PresharedKey.Size")));
            this.PresharedKey.TabIndex = ((int)(resources.GetObject("PresharedKey.TabIndex")));
            this.PresharedKey.Text = resources.GetString("PresharedKey.Text");
            this.PresharedKey.Visible = ((bool)(resources.GetObject("PresharedKey.Visible")));
            this.PresharedKey.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // swepGroup
            // 
            this.swepGroup.AccessibleDescription = resources.GetString("swepGroup.AccessibleDescription");
            this.swepGroup.AccessibleName = resources.GetString("swepGroup.AccessibleName");
            this.swepGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("swepGroup.Anchor")));
            this.swepGroup.BackColor = System.Drawing.Color.Transparent;
            this.swepGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("swepGroup.BackgroundImage")));
            this.swepGroup.Controls.Add(this.WepKey4);
            this.swepGroup.Controls.Add(this.ultraLabel31);
            this.swepGroup.Controls.Add(this.WepKey3);
            this.swepGroup.Controls.Add(this.WepKey2);
            this.swepGroup.Controls.Add(this.ultraLabel27);
            this.swepGroup.Controls.Add(this.ultraLabel28);
            this.swepGroup.Controls.Add(this.ultraLabel29);
            this.swepGroup.Controls.Add(this.WepKey1);
            this.swepGroup.Controls.Add(this.ultraLabel32);
            this.swepGroup.Controls.Add(this.WepActiveKey);
            this.swepGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("swepGroup.Dock")));
            this.swepGroup.Enabled = ((bool)(resources.GetObject("swepGroup.Enabled")));
            this.errorProvider.SetError(this.swepGroup, resources.GetString("swepGroup.Error"));
            this.swepGroup.Font = ((System.Drawing.Font)(resources.GetObject("swepGroup.Font")));
            this.errorProvider.SetIconAlignment(this.swepGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("swepGroup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.swepGroup, ((int)(resources.GetObject("swepGroup.IconPadding"))));
            this.swepGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("swepGroup.ImeMode")));
            this.swepGroup.Location = ((System.Drawing.Point)(resources.GetObject("swepGroup.Location")));
            this.swepGroup.Name = "swepGroup";
            this.swepGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("swepGroup.RightToLeft")));
            this.swepGroup.Size = ((System.Drawing.Size)(resources.GetObject("swepGroup.Size")));
            this.swepGroup.SupportThemes = false;
            this.swepGroup.TabIndex = ((int)(resources.GetObject("swepGroup.TabIndex")));
            this.swepGroup.Text = resources.GetString("swepGroup.Text");
            this.swepGroup.Visible = ((bool)(resources.GetObject("swepGroup.Visible")));
            // 
            // WepKey4
            // 
            this.WepKey4.AccessibleDescription = resources.GetString("WepKey4.AccessibleDescription");
            this.WepKey4.AccessibleName = resources.GetString("WepKey4.AccessibleName");
            this.WepKey4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WepKey4.Anchor")));
            this.WepKey4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WepKey4.BackgroundImage")));
            this.WepKey4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WepKey4.Dock")));
            this.WepKey4.Enabled = ((bool)(resources.GetObject("WepKey4.Enabled")));
            this.errorProvider.SetError(this.WepKey4, resources.GetString("WepKey4.Error"));
            this.WepKey4.Font = ((System.Drawing.Font)(resources.GetObject("WepKey4.Font")));
            this.errorProvider.SetIconAlignment(this.WepKey4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WepKey4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WepKey4, ((int)(resources.GetObject("WepKey4.IconPadding"))));
            this.WepKey4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WepKey4.ImeMode")));
            this.WepKey4.Location = ((System.Drawing.Point)(resources.GetObject("WepKey4.Location")));
            this.WepKey4.Multiline = ((bool)(resources.GetObject("WepKey4.Multiline")));
            this.WepKey4.Name = "WepKey4";
            this.WepKey4.PasswordChar = '*';
            this.WepKey4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WepKey4.RightToLeft")));
            this.WepKey4.Size = ((System.Drawing.Size)(resources.GetObject("WepKey4.Size")));
            this.WepKey4.TabIndex = ((int)(resources.GetObject("WepKey4.TabIndex")));
            this.WepKey4.Text = resources.GetString("WepKey4.Text");
            this.WepKey4.Visible = ((bool)(resources.GetObject("WepKey4.Visible")));
            this.WepKey4.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.AccessibleDescription = resources.GetString("ultraLabel31.AccessibleDescription");
            this.ultraLabel31.AccessibleName = resources.GetString("ultraLabel31.AccessibleName");
            this.ultraLabel31.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel31.Anchor")));
            this.ultraLabel31.AutoSize = ((bool)(resources.GetObject("ultraLabel31.AutoSize")));
            this.ultraLabel31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel31.BackgroundImage")));
            this.ultraLabel31.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel31.Dock")));
            this.ultraLabel31.Enabled = ((bool)(resources.GetObject("ultraLabel31.Enabled")));
            this.errorProvider.SetError(this.ultraLabel31, resources.GetString("ultraLabel31.Error"));
            this.ultraLabel31.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel31.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel31, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel31.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel31, ((int)(resources.GetObject("ultraLabel31.IconPadding"))));
            this.ultraLabel31.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel31.ImeMode")));
            this.ultraLabel31.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel31.Location")));
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel31.RightToLeft")));
            this.ultraLabel31.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel31.Size")));
            this.ultraLabel31.TabIndex = ((int)(resources.GetObject("ultraLabel31.TabIndex")));
            this.ultraLabel31.Text = resources.GetString("ultraLabel31.Text");
            this.ultraLabel31.Visible = ((bool)(resources.GetObject("ultraLabel31.Visible")));
            // 
            // WepKey3
            // 
            this.WepKey3.AccessibleDescription = resources.GetString("WepKey3.AccessibleDescription");
            this.WepKey3.AccessibleName = resources.GetString("WepKey3.AccessibleName");
            this.WepKey3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WepKey3.Anchor")));
            this.WepKey3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WepKey3.BackgroundImage")));
            this.WepKey3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WepKey3.Dock")));
            this.WepKey3.Enabled = ((bool)(resources.GetObject("WepKey3.Enabled")));
            this.errorProvider.SetError(this.WepKey3, resources.GetString("WepKey3.Error"));
            this.WepKey3.Font = ((System.Drawing.Font)(resources.GetObject("WepKey3.Font")));
            this.errorProvider.SetIconAlignment(this.WepKey3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WepKey3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WepKey3, ((int)(resources.GetObject("WepKey3.IconPadding"))));
            this.WepKey3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WepKey3.ImeMode")));
            this.WepKey3.Location = ((System.Drawing.Point)(resources.GetObject("WepKey3.Location")));
            this.WepKey3.Multiline = ((bool)(resources.GetObject("WepKey3.Multiline")));
            this.WepKey3.Name = "WepKey3";
            this.WepKey3.PasswordChar = '*';
            this.WepKey3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WepKey3.RightToLeft")));
            this.WepKey3.Size = ((System.Drawing.Size)(resources.GetObject("WepKey3.Size")));
            this.WepKey3.TabIndex = ((int)(resources.GetObject("WepKey3.TabIndex")));
            this.WepKey3.Text = resources.GetString("WepKey3.Text");
            this.WepKey3.Visible = ((bool)(resources.GetObject("WepKey3.Visible")));
            this.WepKey3.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // WepKey2
            // 
            this.WepKey2.AccessibleDescription = resources.GetString("WepKey2.AccessibleDescription");
            this.WepKey2.AccessibleName = resources.GetString("WepKey2.AccessibleName");
            this.WepKey2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WepKey2.Anchor")));
            this.WepKey2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WepKey2.BackgroundImage")));
            this.WepKey2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WepKey2.Dock")));
            this.WepKey2.Enabled = ((bool)(resources.GetObject("WepKey2.Enabled")));
            this.errorProvider.SetError(this.WepKey2, resources.GetString("WepKey2.Error"));
            this.WepKey2.Font = ((System.Drawing.Font)(resources.GetObject("WepKey2.Font")));
            this.errorProvider.SetIconAlignment(this.WepKey2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WepKey2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WepKey2, ((int)(resources.GetObject("WepKey2.IconPadding"))));
            this.WepKey2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WepKey2.ImeMode")));
            this.WepKey2.Location = ((System.Drawing.Point)(resources.GetObject("WepKey2.Location")));
            this.WepKey2.Multiline = ((bool)(resources.GetObject("WepKey2.Multiline")));
            this.WepKey2.Name = "WepKey2";
            this.WepKey2.PasswordChar = '*';
            this.WepKey2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WepKey2.RightToLeft")));
            this.WepKey2.Size = ((System.Drawing.Size)(resources.GetObject("WepKey2.Size")));
            this.WepKey2.TabIndex = ((int)(resources.GetObject("WepKey2.TabIndex")));
            this.WepKey2.Text = resources.GetString("WepKey2.Text");
            this.WepKey2.Visible = ((bool)(resources.GetObject("WepKey2.Visible")));
            this.WepKey2.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AccessibleDescription = resources.GetString("ultraLabel27.AccessibleDescription");
            this.ultraLabel27.AccessibleName = resources.GetString("ultraLabel27.AccessibleName");
            this.ultraLabel27.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel27.Anchor")));
            this.ultraLabel27.AutoSize = ((bool)(resources.GetObject("ultraLabel27.AutoSize")));
            this.ultraLabel27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel27.BackgroundImage")));
            this.ultraLabel27.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel27.Dock")));
            this.ultraLabel27.Enabled = ((bool)(resources.GetObject("ultraLabel27.Enabled")));
            this.errorProvider.SetError(this.ultraLabel27, resources.GetString("ultraLabel27.Error"));
            this.ultraLabel27.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel27.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel27, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel27.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel27, ((int)(resources.GetObject("ultraLabel27.IconPadding"))));
            this.ultraLabel27.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel27.ImeMode")));
            this.ultraLabel27.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel27.Location")));
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel27.RightToLeft")));
            this.ultraLabel27.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel27.Size")));
            this.ultraLabel27.TabIndex = ((int)(resources.GetObject("ultraLabel27.TabIndex")));
            this.ultraLabel27.Text = resources.GetString("ultraLabel27.Text");
            this.ultraLabel27.Visible = ((bool)(resources.GetObject("ultraLabel27.Visible")));
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AccessibleDescription = resources.GetString("ultraLabel28.AccessibleDescription");
            this.ultraLabel28.AccessibleName = resources.GetString("ultraLabel28.AccessibleName");
            this.ultraLabel28.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel28.Anchor")));
            this.ultraLabel28.AutoSize = ((bool)(resources.GetObject("ultraLabel28.AutoSize")));
            this.ultraLabel28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel28.BackgroundImage")));
            this.ultraLabel28.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel28.Dock")));
            this.ultraLabel28.Enabled = ((bool)(resources.GetObject("ultraLabel28.Enabled")));
            this.errorProvider.SetError(this.ultraLabel28, resources.GetString("ultraLabel28.Error"));
            this.ultraLabel28.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel28.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel28, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel28.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel28, ((int)(resources.GetObject("ultraLabel28.IconPadding"))));
            this.ultraLabel28.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel28.ImeMode")));
            this.ultraLabel28.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel28.Location")));
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel28.RightToLeft")));
            this.ultraLabel28.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel28.Size")));
            this.ultraLabel28.TabIndex = ((int)(resources.GetObject("ultraLabel28.TabIndex")));
            this.ultraLabel28.Text = resources.GetString("ultraLabel28.Text");
            this.ultraLabel28.Visible = ((bool)(resources.GetObject("ultraLabel28.Visible")));
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AccessibleDescription = resources.GetString("ultraLabel29.AccessibleDescription");
            this.ultraLabel29.AccessibleName = resources.GetString("ultraLabel29.AccessibleName");
            this.ultraLabel29.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel29.Anchor")));
            this.ultraLabel29.AutoSize = ((bool)(resources.GetObject("ultraLabel29.AutoSize")));
            this.ultraLabel29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel29.BackgroundImage")));
            this.ultraLabel29.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel29.Dock")));
            this.ultraLabel29.Enabled = ((bool)(resources.GetObject("ultraLabel29.Enabled")));
            this.errorProvider.SetError(this.ultraLabel29, resources.GetString("ultraLabel29.Error"));
            this.ultraLabel29.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel29.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel29, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel29.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel29, ((int)(resources.GetObject("ultraLabel29.IconPadding"))));
            this.ultraLabel29.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel29.ImeMode")));
            this.ultraLabel29.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel29.Location")));
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel29.RightToLeft")));
            this.ultraLabel29.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel29.Size")));
            this.ultraLabel29.TabIndex = ((int)(resources.GetObject("ultraLabel29.TabIndex")));
            this.ultraLabel29.Text = resources.GetString("ultraLabel29.Text");
            this.ultraLabel29.Visible = ((bool)(resources.GetObject("ultraLabel29.Visible")));
            // 
            // WepKey1
            // 
            this.WepKey1.AccessibleDescription = resources.GetString("WepKey1.AccessibleDescription");
            this.WepKey1.AccessibleName = resources.GetString("WepKey1.AccessibleName");
            this.WepKey1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WepKey1.Anchor")));
            this.WepKey1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WepKey1.BackgroundImage")));
            this.WepKey1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WepKey1.Dock")));
            this.WepKey1.Enabled = ((bool)(resources.GetObject("WepKey1.Enabled")));
            this.errorProvider.SetError(this.WepKey1, resources.GetString("WepKey1.Error"));
            this.WepKey1.Font = ((System.Drawing.Font)(resources.GetObject("WepKey1.Font")));
            this.errorProvider.SetIconAlignment(this.WepKey1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WepKey1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WepKey1, ((int)(resources.GetObject("WepKey1.IconPadding"))));
            this.WepKey1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WepKey1.ImeMode")));
            this.WepKey1.Location = ((System.Drawing.Point)(resources.GetObject("WepKey1.Location")));
            this.WepKey1.Multiline = ((bool)(resources.GetObject("WepKey1.Multiline")));
            this.WepKey1.Name = "WepKey1";
            this.WepKey1.PasswordChar = '*';
            this.WepKey1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WepKey1.RightToLeft")));
            this.WepKey1.Size = ((System.Drawing.Size)(resources.GetObject("WepKey1.Size")));
            this.WepKey1.TabIndex = ((int)(resources.GetObject("WepKey1.TabIndex")));
            this.WepKey1.Text = resources.GetString("WepKey1.Text");
            this.WepKey1.Visible = ((bool)(resources.GetObject("WepKey1.Visible")));
            this.WepKey1.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.AccessibleDescription = resources.GetString("ultraLabel32.AccessibleDescription");
            this.ultraLabel32.AccessibleName = resources.GetString("ultraLabel32.AccessibleName");
            this.ultraLabel32.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel32.Anchor")));
            this.ultraLabel32.AutoSize = ((bool)(resources.GetObject("ultraLabel32.AutoSize")));
            this.ultraLabel32.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel32.BackgroundImage")));
            this.ultraLabel32.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel32.Dock")));
            this.ultraLabel32.Enabled = ((bool)(resources.GetObject("ultraLabel32.Enabled")));
            this.errorProvider.SetError(this.ultraLabel32, resources.GetString("ultraLabel32.Error"));
            this.ultraLabel32.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel32.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel32, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel32.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel32, ((int)(resources.GetObject("ultraLabel32.IconPadding"))));
            this.ultraLabel32.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel32.ImeMode")));
            this.ultraLabel32.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel32.Location")));
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel32.RightToLeft")));
            this.ultraLabel32.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel32.Size")));
            // 
            // protocolGroup
            // 
            this.protocolGroup.AccessibleDescription = resources.GetString("protocolGroup.AccessibleDescription");
            this.protocolGroup.AccessibleName = resources.GetString("protocolGroup.AccessibleName");
            this.protocolGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("protocolGroup.Anchor")));
            this.protocolGroup.BackColor = System.Drawing.Color.Transparent;
            this.protocolGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("protocolGroup.BackgroundImage")));
            this.protocolGroup.Controls.Add(this.AuthenticationValue);
            this.protocolGroup.Controls.Add(this.ultraLabel45);
            this.protocolGroup.Controls.Add(this.AuthenitacionFactoryDefaultButton);
            this.protocolGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("protocolGroup.Dock")));
            this.protocolGroup.Enabled = ((bool)(resources.GetObject("protocolGroup.Enabled")));
            this.errorProvider.SetError(this.protocolGroup, resources.GetString("protocolGroup.Error"));
            this.protocolGroup.Font = ((System.Drawing.Font)(resources.GetObject("protocolGroup.Font")));
            this.errorProvider.SetIconAlignment(this.protocolGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("protocolGroup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.protocolGroup, ((int)(resources.GetObject("protocolGroup.IconPadding"))));
            this.protocolGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("protocolGroup.ImeMode")));
            this.protocolGroup.Location = ((System.Drawing.Point)(resources.GetObject("protocolGroup.Location")));
            this.protocolGroup.Name = "protocolGroup";
            this.protocolGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("protocolGroup.RightToLeft")));
            this.protocolGroup.Size = ((System.Drawing.Size)(resources.GetObject("protocolGroup.Size")));
            this.protocolGroup.SupportThemes = false;
            this.protocolGroup.TabIndex = ((int)(resources.GetObject("protocolGroup.TabIndex")));
            this.protocolGroup.Text = resources.GetString("protocolGroup.Text");
            this.protocolGroup.Visible = ((bool)(resources.GetObject("protocolGroup.Visible")));
        }

        #endregion
    }
}
