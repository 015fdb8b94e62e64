namespace Quabedor.Fingerprint.Core.UserInterface
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.Data;
	using System.Management;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;
    using System.Resources;
	using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
	/// LAN subsystem
	/// </summary>
    public partial class LanSubsystemDlg1 : SubsystemDlgBase
	{
        #region Initialize Component Part 5
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ResourceManager resources = new ResourceManager(typeof(LanSubsystemDlg1));

            //////////////////////////////////////////////////////////////////// 
            // TimeServer 
            //  
            this.TimeServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TimeServer.BackgroundImage")));
            this.TimeServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeServer.Dock")));
            this.TimeServer.Enabled = ((bool)(resources.GetObject("TimeServer.Enabled")));
            this.errorProvider.SetError(this.TimeServer, resources.GetString("TimeServer.Error"));
            this.TimeServer.Font = ((System.Drawing.Font)(resources.GetObject("TimeServer.Font")));
            this.errorProvider.SetIconAlignment(this.TimeServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TimeServer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.TimeServer, ((int)(resources.GetObject("TimeServer.IconPadding"))));
            this.TimeServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeServer.ImeMode")));
            this.TimeServer.Location = ((System.Drawing.Point)(resources.GetObject("TimeServer.Location")));
            this.TimeServer.Multiline = ((bool)(resources.GetObject("TimeServer.Multiline")));
            this.TimeServer.Name = "TimeServer";
            this.TimeServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeServer.RightToLeft")));
            this.TimeServer.Size = ((System.Drawing.Size)(resources.GetObject("TimeServer.Size")));
            this.TimeServer.TabIndex = ((int)(resources.GetObject("TimeServer.TabIndex")));
            this.TimeServer.Text = resources.GetString("TimeServer.Text");
            this.TimeServer.Visible = ((bool)(resources.GetObject("TimeServer.Visible")));
            
            //////////////////////////////////////////////////////////////////// 
            // ultraLabel7
            //  
            this.ultraLabel7.AccessibleDescription = resources.GetString("ultraLabel7.AccessibleDescription");
            this.ultraLabel7.AccessibleName = resources.GetString("ultraLabel7.AccessibleName");
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel7.Anchor")));
            this.ultraLabel7.AutoSize = ((bool)(resources.GetObject("ultraLabel7.AutoSize")));
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel7.BackgroundImage")));
            this.ultraLabel7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel7.Dock")));
            this.ultraLabel7.Enabled = ((bool)(resources.GetObject("ultraLabel7.Enabled")));
            this.errorProvider.SetError(this.ultraLabel7, resources.GetString("ultraLabel7.Error"));
            this.ultraLabel7.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel7.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel7, ((int)(resources.GetObject("ultraLabel7.IconPadding"))));
            this.ultraLabel7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel7.ImeMode")));
            this.ultraLabel7.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel7.Location")));
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel7.RightToLeft")));
            this.ultraLabel7.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel7.Size")));
            this.ultraLabel7.TabIndex = ((int)(resources.GetObject("ultraLabel7.TabIndex")));
            this.ultraLabel7.Text = resources.GetString("ultraLabel7.Text");
            this.ultraLabel7.Visible = ((bool)(resources.GetObject("ultraLabel7.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// DdnsZone 
			//  
			this.DdnsZone.AccessibleDescription = resources.GetString("DdnsZone.AccessibleDescription");
			this.DdnsZone.AccessibleName = resources.GetString("DdnsZone.AccessibleName");
			this.DdnsZone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DdnsZone.Anchor")));
			this.DdnsZone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DdnsZone.BackgroundImage")));
			this.DdnsZone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DdnsZone.Dock")));
            this.DdnsZone.Enabled = ((bool)(resources.GetObject("DdnsZone.Enabled")));
            this.errorProvider.SetError(this.DdnsZone, resources.GetString("DdnsZone.Error"));
			this.DdnsZone.Font = ((System.Drawing.Font)(resources.GetObject("DdnsZone.Font")));
            this.errorProvider.SetIconAlignment(this.DdnsZone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DdnsZone.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.DdnsZone, ((int)(resources.GetObject("DdnsZone.IconPadding"))));
			this.DdnsZone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DdnsZone.ImeMode")));
			this.DdnsZone.Location = ((System.Drawing.Point)(resources.GetObject("DdnsZone.Location")));
			this.DdnsZone.Multiline = ((bool)(resources.GetObject("DdnsZone.Multiline")));
			this.DdnsZone.Name = "DdnsZone";
			this.DdnsZone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DdnsZone.RightToLeft")));
            this.DdnsZone.Size = ((System.Drawing.Size)(resources.GetObject("DdnsZone.Size")));
			this.DdnsZone.TabIndex = ((int)(resources.GetObject("DdnsZone.TabIndex")));
			this.DdnsZone.Text = resources.GetString("DdnsZone.Text");
			this.DdnsZone.Visible = ((bool)(resources.GetObject("DdnsZone.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// ultraLabel4
			//  
			this.ultraLabel4.AccessibleDescription = resources.GetString("ultraLabel4.AccessibleDescription");
			this.ultraLabel4.AccessibleName = resources.GetString("ultraLabel4.AccessibleName");
			this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel4.Anchor")));
			this.ultraLabel4.AutoSize = ((bool)(resources.GetObject("ultraLabel4.AutoSize")));
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel4.BackgroundImage")));
			this.ultraLabel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel4.Dock")));
			this.ultraLabel4.Enabled = ((bool)(resources.GetObject("ultraLabel4.Enabled")));
			this.errorProvider.SetError(this.ultraLabel4, resources.GetString("ultraLabel4.Error"));
			this.ultraLabel4.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel4.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel4, ((int)(resources.GetObject("ultraLabel4.IconPadding"))));
			this.ultraLabel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel4.ImeMode")));
			this.ultraLabel4.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel4.Location")));
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel4.RightToLeft")));
			this.ultraLabel4.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel4.Size")));
			this.ultraLabel4.TabIndex = ((int)(resources.GetObject("ultraLabel4.TabIndex")));
			this.ultraLabel4.Text = resources.GetString("ultraLabel4.Text");
            this.ultraLabel4.Visible = ((bool)(resources.GetObject("ultraLabel4.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// DdnsAlias 
			//  
			this.DdnsAlias.AccessibleDescription = resources.GetString("DdnsAlias.AccessibleDescription");
			this.DdnsAlias.AccessibleName = resources.GetString("DdnsAlias.AccessibleName");
			this.DdnsAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DdnsAlias.Anchor")));
			this.DdnsAlias.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DdnsAlias.BackgroundImage")));
			this.DdnsAlias.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DdnsAlias.Dock")));
			this.DdnsAlias.Enabled = ((bool)(resources.GetObject("DdnsAlias.Enabled")));
			this.errorProvider.SetError(this.DdnsAlias, resources.GetString("DdnsAlias.Error"));
			this.DdnsAlias.Font = ((System.Drawing.Font)(resources.GetObject("DdnsAlias.Font")));
			this.errorProvider.SetIconAlignment(this.DdnsAlias, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DdnsAlias.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.DdnsAlias, ((int)(resources.GetObject("DdnsAlias.IconPadding"))));
			this.DdnsAlias.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DdnsAlias.ImeMode")));
			this.DdnsAlias.Location = ((System.Drawing.Point)(resources.GetObject("DdnsAlias.Location")));
			this.DdnsAlias.Multiline = ((bool)(resources.GetObject("DdnsAlias.Multiline")));
			this.DdnsAlias.Name = "DdnsAlias";
			this.DdnsAlias.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DdnsAlias.RightToLeft")));
			this.DdnsAlias.Size = ((System.Drawing.Size)(resources.GetObject("DdnsAlias.Size")));
			this.DdnsAlias.TabIndex = ((int)(resources.GetObject("DdnsAlias.TabIndex")));
			this.DdnsAlias.Text = resources.GetString("DdnsAlias.Text");
			this.DdnsAlias.Visible = ((bool)(resources.GetObject("DdnsAlias.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// ultraLabel3
            //  
			this.ultraLabel3.AccessibleDescription = resources.GetString("ultraLabel3.AccessibleDescription");
			this.ultraLabel3.AccessibleName = resources.GetString("ultraLabel3.AccessibleName");
			this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel3.Anchor")));
			this.ultraLabel3.AutoSize = ((bool)(resources.GetObject("ultraLabel3.AutoSize")));
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel3.BackgroundImage")));
			this.ultraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel3.Dock")));
			this.ultraLabel3.Enabled = ((bool)(resources.GetObject("ultraLabel3.Enabled")));
            this.errorProvider.SetError(this.ultraLabel3, resources.GetString("ultraLabel3.Error"));
			this.ultraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel3.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel3, ((int)(resources.GetObject("ultraLabel3.IconPadding"))));
			this.ultraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel3.ImeMode")));
			this.ultraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel3.Location")));
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel3.RightToLeft")));
			this.ultraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel3.Size")));
			this.ultraLabel3.TabIndex = ((int)(resources.GetObject("ultraLabel3.TabIndex")));
			this.ultraLabel3.Text = resources.GetString("ultraLabel3.Text");
			this.ultraLabel3.Visible = ((bool)(resources.GetObject("ultraLabel3.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// FactoryDefaultDns 
            // 
            this.FactoryDefaultDns.AccessibleDescription = resources.GetString("FactoryDefaultDns.AccessibleDescription");
            this.FactoryDefaultDns.AccessibleName = resources.GetString("FactoryDefaultDns.AccessibleName");
            this.FactoryDefaultDns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactoryDefaultDns.Anchor")));
            this.FactoryDefaultDns.AutoSize = ((bool)(resources.GetObject("FactoryDefaultDns.AutoSize")));
            this.FactoryDefaultDns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactoryDefaultDns.BackgroundImage")));
            this.FactoryDefaultDns.CausesValidation = false;
            this.FactoryDefaultDns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactoryDefaultDns.Dock")));
            this.FactoryDefaultDns.Enabled = ((bool)(resources.GetObject("FactoryDefaultDns.Enabled")));
            this.errorProvider.SetError(this.FactoryDefaultDns, resources.GetString("FactoryDefaultDns.Error"));
            this.FactoryDefaultDns.Font = ((System.Drawing.Font)(resources.GetObject("FactoryDefaultDns.Font")));
            this.errorProvider.SetIconAlignment(this.FactoryDefaultDns, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FactoryDefaultDns.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.FactoryDefaultDns, ((int)(resources.GetObject("FactoryDefaultDns.IconPadding"))));
            this.FactoryDefaultDns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactoryDefaultDns.ImeMode")));
            this.FactoryDefaultDns.Location = ((System.Drawing.Point)(resources.GetObject("FactoryDefaultDns.Location")));
            this.FactoryDefaultDns.Name = "FactoryDefaultDns";
            this.FactoryDefaultDns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactoryDefaultDns.RightToLeft")));
            this.FactoryDefaultDns.Size = ((System.Drawing.Size)(resources.GetObject("FactoryDefaultDns.Size")));
            this.FactoryDefaultDns.TabIndex = ((int)(resources.GetObject("FactoryDefaultDns.TabIndex")));
            this.FactoryDefaultDns.Text = resources.GetString("FactoryDefaultDns.Text");
            this.FactoryDefaultDns.Visible = ((bool)(resources.GetObject("FactoryDefaultDns.Visible")));
			this.FactoryDefaultDns.Click += new EventHandler(FactoryDefault_Click);

            //////////////////////////////////////////////////////////////////// 
            // ultraTabPageControl6 
            //  
            this.ultraTabPageControl6.AccessibleDescription = resources.GetString("ultraTabPageControl6.AccessibleDescription");
            this.ultraTabPageControl6.AccessibleName = resources.GetString("ultraTabPageControl6.AccessibleName");
            this.ultraTabPageControl6.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl6.AutoScroll")));
            this.ultraTabPageControl6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMargin")));
            this.ultraTabPageControl6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl6.AutoScrollMinSize")));
            this.ultraTabPageControl6.Controls.Add(this.SystemContact);
            this.ultraTabPageControl6.Controls.Add(this.SystemLocation);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel47);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel48);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel49);
            this.ultraTabPageControl6.Controls.Add(this.PrinterName);
            this.ultraTabPageControl6.Controls.Add(this.FactoryDefaultSnmp);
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

			//////////////////////////////////////////////////////////////////// 
			// SystemContact 
			// ultraTabPageControl6 
			//  
			this.SystemContact.AccessibleDescription = resources.GetString("SystemContact.AccessibleDescription");
			this.SystemContact.AccessibleName = resources.GetString("SystemContact.AccessibleName");
			this.SystemContact.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SystemContact.Anchor")));
			this.SystemContact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SystemContact.BackgroundImage")));
			this.SystemContact.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SystemContact.Dock")));
			this.SystemContact.Enabled = ((bool)(resources.GetObject("SystemContact.Enabled")));
			this.errorProvider.SetError(this.SystemContact, resources.GetString("SystemContact.Error"));
			this.SystemContact.Font = ((System.Drawing.Font)(resources.GetObject("SystemContact.Font")));
			this.errorProvider.SetIconAlignment(this.SystemContact, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SystemContact.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SystemContact, ((int)(resources.GetObject("SystemContact.IconPadding"))));
			this.SystemContact.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SystemContact.ImeMode")));
			this.SystemContact.Location = ((System.Drawing.Point)(resources.GetObject("SystemContact.Location")));
			this.SystemContact.Multiline = ((bool)(resources.GetObject("SystemContact.Multiline")));
			this.SystemContact.Name = "SystemContact";
			this.SystemContact.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SystemContact.RightToLeft")));
			this.SystemContact.Size = ((System.Drawing.Size)(resources.GetObject("SystemContact.Size")));
			this.SystemContact.TabIndex = ((int)(resources.GetObject("SystemContact.TabIndex")));
			this.SystemContact.Text = resources.GetString("SystemContact.Text");
			this.SystemContact.Visible = ((bool)(resources.GetObject("SystemContact.Visible")));

			//////////////////////////////////////////////////////////////////// 
			// SystemLocation 
			// ultraTabPageControl6 
			//  
			this.SystemLocation.AccessibleDescription = resources.GetString("SystemLocation.AccessibleDescription");
			this.SystemLocation.AccessibleName = resources.GetString("SystemLocation.AccessibleName");
			this.SystemLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SystemLocation.Anchor")));
			this.SystemLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SystemLocation.BackgroundImage")));
			this.SystemLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SystemLocation.Dock")));
			this.SystemLocation.Enabled = ((bool)(resources.GetObject("SystemLocation.Enabled")));
			this.errorProvider.SetError(this.SystemLocation, resources.GetString("SystemLocation.Error"));
			this.SystemLocation.Font = ((System.Drawing.Font)(resources.GetObject("SystemLocation.Font")));
			this.errorProvider.SetIconAlignment(this.SystemLocation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SystemLocation.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SystemLocation, ((int)(resources.GetObject("SystemLocation.IconPadding"))));
			this.SystemLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SystemLocation.ImeMode")));
			this.SystemLocation.Location = ((System.Drawing.Point)(resources.GetObject("SystemLocation.Location")));
			this.SystemLocation.Multiline = ((bool)(resources.GetObject("SystemLocation.Multiline")));
			this.SystemLocation.Name = "SystemLocation";
			this.SystemLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SystemLocation.RightToLeft")));
			this.SystemLocation.Size = ((System.Drawing.Size)(resources.GetObject("SystemLocation.Size")));
			this.SystemLocation.TabIndex = ((int)(resources.GetObject("SystemLocation.TabIndex")));
			this.SystemLocation.Text = resources.GetString("SystemLocation.Text");
			this.SystemLocation.Visible = ((bool)(resources.GetObject("SystemLocation.Visible")));

            //////////////////////////////////////////////////////////////////// 
            // ultraLabel47
            // ultraTabPageControl6 
            //  
            this.ultraLabel47.AccessibleDescription = resources.GetString("ultraLabel47.AccessibleDescription");
            this.ultraLabel47.AccessibleName = resources.GetString("ultraLabel47.AccessibleName");
            this.ultraLabel47.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel47.Anchor")));
            this.ultraLabel47.AutoSize = ((bool)(resources.GetObject("ultraLabel47.AutoSize")));
            this.ultraLabel47.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel47.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel47.BackgroundImage")));
            this.ultraLabel47.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel47.Dock")));
            this.ultraLabel47.Enabled = ((bool)(resources.GetObject("ultraLabel47.Enabled")));
            this.errorProvider.SetError(this.ultraLabel47, resources.GetString("ultraLabel47.Error"));
            this.ultraLabel47.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel47.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel47, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel47.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel47, ((int)(resources.GetObject("ultraLabel47.IconPadding"))));
            this.ultraLabel47.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel47.ImeMode")));
            this.ultraLabel47.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel47.Location")));
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel47.RightToLeft")));
            this.ultraLabel47.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel47.Size")));
            this.ultraLabel47.TabIndex = ((int)(resources.GetObject("ultraLabel47.TabIndex")));
            this.ultraLabel47.Text = resources.GetString("ultraLabel47.Text");
            this.ultraLabel47.Visible = ((bool)(resources.GetObject("ultraLabel47.Visible")));

            //////////////////////////////////////////////////////////////////// 
            // ultraLabel48
            // ultraTabPageControl6 
            //  
            this.ultraLabel48.AccessibleDescription = resources.GetString("ultraLabel48.AccessibleDescription");
            this.ultraLabel48.AccessibleName = resources.GetString("ultraLabel48.AccessibleName");
            this.ultraLabel48.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel48.Anchor")));
            this.ultraLabel48.AutoSize = ((bool)(resources.GetObject("ultraLabel48.AutoSize")));
            this.ultraLabel48.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel48.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel48.BackgroundImage")));
            this.ultraLabel48.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel48.Dock")));
            this.ultraLabel48.Enabled = ((bool)(resources.GetObject("ultraLabel48.Enabled")));
            this.errorProvider.SetError(this.ultraLabel48, resources.GetString("ultraLabel48.Error"));
            this.ultraLabel48.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel48.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel48, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel48.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel48, ((int)(resources.GetObject("ultraLabel48.IconPadding"))));
            this.ultraLabel48.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel48.ImeMode")));
            this.ultraLabel48.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel48.Location")));
            this.ultraLabel48.Name = "ultraLabel48";
            this.ultraLabel48.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel48.RightToLeft")));
            this.ultraLabel48.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel48.Size")));
            this.ultraLabel48.TabIndex = ((int)(resources.GetObject("ultraLabel48.TabIndex")));
            this.ultraLabel48.Text = resources.GetString("ultraLabel48.Text");
            this.ultraLabel48.Visible = ((bool)(resources.GetObject("ultraLabel48.Visible")));

            //////////////////////////////////////////////////////////////////// 
            // ultraLabel49
            // ultraTabPageControl6 
            //  
            this.ultraLabel49.AccessibleDescription = resources.GetString("ultraLabel49.AccessibleDescription");
            this.ultraLabel49.AccessibleName = resources.GetString("ultraLabel49.AccessibleName");
            this.ultraLabel49.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel49.Anchor")));
            this.ultraLabel49.AutoSize = ((bool)(resources.GetObject("ultraLabel49.AutoSize")));
            this.ultraLabel49.BackColor = System.Drawing.Color.Transparent;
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

			//////////////////////////////////////////////////////////////////// 
			// PrinterName 
			// ultraTabPageControl6 
			//  
			this.PrinterName.AccessibleDescription = resources.GetString("PrinterName.AccessibleDescription");
			this.PrinterName.AccessibleName = resources.GetString("PrinterName.AccessibleName");
			this.PrinterName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrinterName.Anchor")));
			this.PrinterName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrinterName.BackgroundImage")));
			this.PrinterName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrinterName.Dock")));
			this.PrinterName.Enabled = ((bool)(resources.GetObject("PrinterName.Enabled")));
			this.errorProvider.SetError(this.PrinterName, resources.GetString("PrinterName.Error"));
			this.PrinterName.Font = ((System.Drawing.Font)(resources.GetObject("PrinterName.Font")));
			this.errorProvider.SetIconAlignment(this.PrinterName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("PrinterName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.PrinterName, ((int)(resources.GetObject("PrinterName.IconPadding"))));
			this.PrinterName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrinterName.ImeMode")));
			this.PrinterName.Location = ((System.Drawing.Point)(resources.GetObject("PrinterName.Location")));
			this.PrinterName.Multiline = ((bool)(resources.GetObject("PrinterName.Multiline")));
			this.PrinterName.Name = "PrinterName";
			this.PrinterName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrinterName.RightToLeft")));
			this.PrinterName.Size = ((System.Drawing.Size)(resources.GetObject("PrinterName.Size")));
			this.PrinterName.TabIndex = ((int)(resources.GetObject("PrinterName.TabIndex")));
			this.PrinterName.Text = resources.GetString("PrinterName.Text");
			this.PrinterName.Visible = ((bool)(resources.GetObject("PrinterName.Visible")));
            
			//////////////////////////////////////////////////////////////////// 
			// FactoryDefaultSnmp 
			// ultraTabPageControl6 
			// 
            this.FactoryDefaultSnmp.AccessibleDescription = resources.GetString("FactoryDefaultSnmp.AccessibleDescription");
            this.FactoryDefaultSnmp.AccessibleName = resources.GetString("FactoryDefaultSnmp.AccessibleName");
            this.FactoryDefaultSnmp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactoryDefaultSnmp.Anchor")));
            this.FactoryDefaultSnmp.AutoSize = ((bool)(resources.GetObject("FactoryDefaultSnmp.AutoSize")));
            this.FactoryDefaultSnmp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactoryDefaultSnmp.BackgroundImage")));
            this.FactoryDefaultSnmp.CausesValidation = false;
            this.FactoryDefaultSnmp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactoryDefaultSnmp.Dock")));
            this.FactoryDefaultSnmp.Enabled = ((bool)(resources.GetObject("FactoryDefaultSnmp.Enabled")));
            this.errorProvider.SetError(this.FactoryDefaultSnmp, resources.GetString("FactoryDefaultSnmp.Error"));
            this.FactoryDefaultSnmp.Font = ((System.Drawing.Font)(resources.GetObject("FactoryDefaultSnmp.Font")));
            this.errorProvider.SetIconAlignment(this.FactoryDefaultSnmp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FactoryDefaultSnmp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.FactoryDefaultSnmp, ((int)(resources.GetObject("FactoryDefaultSnmp.IconPadding"))));
            this.FactoryDefaultSnmp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactoryDefaultSnmp.ImeMode")));
            this.FactoryDefaultSnmp.Location = ((System.Drawing.Point)(resources.GetObject("FactoryDefaultSnmp.Location")));
            this.FactoryDefaultSnmp.Name = "FactoryDefaultSnmp";
            this.FactoryDefaultSnmp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactoryDefaultSnmp.RightToLeft")));
            this.FactoryDefaultSnmp.Size = ((System.Drawing.Size)(resources.GetObject("FactoryDefaultSnmp.Size")));
            this.FactoryDefaultSnmp.TabIndex = ((int)(resources.GetObject("FactoryDefaultSnmp.TabIndex")));
            this.FactoryDefaultSnmp.Text = resources.GetString("FactoryDefaultSnmp.Text");
            this.FactoryDefaultSnmp.Visible = ((bool)(resources.GetObject("FactoryDefaultSnmp.Visible")));
			this.FactoryDefaultSnmp.Click += new EventHandler(FactoryDefault_Click);
            
			//////////////////////////////////////////////////////////////////// 
			// ultraTabPageControl11
			//  
			this.ultraTabPageControl11.AccessibleDescription = resources.GetString("ultraTabPageControl11.AccessibleDescription");
			this.ultraTabPageControl11.AccessibleName = resources.GetString("ultraTabPageControl11.AccessibleName");
			this.ultraTabPageControl11.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl11.AutoScroll")));
			this.ultraTabPageControl11.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl11.AutoScrollMargin")));
			this.ultraTabPageControl11.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl11.AutoScrollMinSize")));
            this.ultraTabPageControl11.Controls.Add(this.chkSetupKey);
            this.ultraTabPageControl11.Controls.Add(this.chkHpJetAdmin);
			this.ultraTabPageControl11.Enabled = ((bool)(resources.GetObject("ultraTabPageControl11.Enabled")));
			this.errorProvider.SetError(this.ultraTabPageControl11, resources.GetString("ultraTabPageControl11.Error"));
			this.ultraTabPageControl11.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl11.Font")));
			this.errorProvider.SetIconAlignment(this.ultraTabPageControl11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl11.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraTabPageControl11, ((int)(resources.GetObject("ultraTabPageControl11.IconPadding"))));
			this.ultraTabPageControl11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl11.ImeMode")));
			this.ultraTabPageControl11.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl11.Location")));
			this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl11.RightToLeft")));
			this.ultraTabPageControl11.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl11.Size")));

			//////////////////////////////////////////////////////////////////// 
			// chkSetupKey 
			// ultraTabPageControl11 
			// 
			this.chkSetupKey.AccessibleDescription = resources.GetString("chkSetupKey.AccessibleDescription");
			this.chkSetupKey.AccessibleName = resources.GetString("chkSetupKey.AccessibleName");
			this.chkSetupKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSetupKey.Anchor")));
            this.chkSetupKey.BackColor = System.Drawing.Color.Transparent;
			this.chkSetupKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSetupKey.BackgroundImage")));
			this.chkSetupKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSetupKey.Dock")));
			this.chkSetupKey.Enabled = ((bool)(resources.GetObject("chkSetupKey.Enabled")));
			this.errorProvider.SetError(this.chkSetupKey, resources.GetString("chkSetupKey.Error"));
			this.chkSetupKey.Font = ((System.Drawing.Font)(resources.GetObject("chkSetupKey.Font")));
			this.errorProvider.SetIconAlignment(this.chkSetupKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSetupKey.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkSetupKey, ((int)(resources.GetObject("chkSetupKey.IconPadding"))));
			this.chkSetupKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSetupKey.ImeMode")));
			this.chkSetupKey.Location = ((System.Drawing.Point)(resources.GetObject("chkSetupKey.Location")));
			this.chkSetupKey.Name = "chkSetupKey";
			this.chkSetupKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSetupKey.RightToLeft")));
			this.chkSetupKey.Size = ((System.Drawing.Size)(resources.GetObject("chkSetupKey.Size")));
			this.chkSetupKey.TabIndex = ((int)(resources.GetObject("chkSetupKey.TabIndex")));
			this.chkSetupKey.Text = resources.GetString("chkSetupKey.Text");
			this.chkSetupKey.Visible = ((bool)(resources.GetObject("chkSetupKey.Visible")));
            this.chkSetupKey.CheckedChanged += new EventHandler(this.chk_CheckedChanged);

            //////////////////////////////////////////////////////////////////// 
			// chkHpJetAdmin 
			// ultraTabPageControl11 
			// 
			this.chkHpJetAdmin.AccessibleDescription = resources.GetString("chkHpJetAdmin.AccessibleDescription");
			this.chkHpJetAdmin.AccessibleName = resources.GetString("chkHpJetAdmin.AccessibleName");
			this.chkHpJetAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHpJetAdmin.Anchor")));
            this.chkHpJetAdmin.BackColor = System.Drawing.Color.Transparent;
			this.chkHpJetAdmin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkHpJetAdmin.BackgroundImage")));
			this.chkHpJetAdmin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkHpJetAdmin.Dock")));
			this.chkHpJetAdmin.Enabled = ((bool)(resources.GetObject("chkHpJetAdmin.Enabled")));
			this.errorProvider.SetError(this.chkHpJetAdmin, resources.GetString("chkHpJetAdmin.Error"));
			this.chkHpJetAdmin.Font = ((System.Drawing.Font)(resources.GetObject("chkHpJetAdmin.Font")));
			this.errorProvider.SetIconAlignment(this.chkHpJetAdmin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkHpJetAdmin.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkHpJetAdmin, ((int)(resources.GetObject("chkHpJetAdmin.IconPadding"))));
			this.chkHpJetAdmin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkHpJetAdmin.ImeMode")));
			this.chkHpJetAdmin.Location = ((System.Drawing.Point)(resources.GetObject("chkHpJetAdmin.Location")));
			this.chkHpJetAdmin.Name = "chkHpJetAdmin";
			this.chkHpJetAdmin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkHpJetAdmin.RightToLeft")));
			this.chkHpJetAdmin.Size = ((System.Drawing.Size)(resources.GetObject("chkHpJetAdmin.Size")));
			this.chkHpJetAdmin.TabIndex = ((int)(resources.GetObject("chkHpJetAdmin.TabIndex")));
			this.chkHpJetAdmin.Text = resources.GetString("chkHpJetAdmin.Text");
			this.chkHpJetAdmin.Visible = ((bool)(resources.GetObject("chkHpJetAdmin.Visible")));
            this.chkHpJetAdmin.CheckedChanged += new EventHandler(this.chk_CheckedChanged);

            //////////////////////////////////////////////////////////////////// 
			// lblDNSName 
			//  
			this.lblDNSName.AccessibleDescription = resources.GetString("lblDNSName.AccessibleDescription");
			this.lblDNSName.AccessibleName = resources.GetString("lblDNSName.AccessibleName");
			this.lblDNSName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDNSName.Anchor")));
			this.lblDNSName.AutoSize = ((bool)(resources.GetObject("lblDNSName.AutoSize")));
			this.lblDNSName.BackColor = System.Drawing.Color.Transparent;
			this.lblDNSName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDNSName.BackgroundImage")));
			this.lblDNSName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDNSName.Dock")));
			this.lblDNSName.Enabled = ((bool)(resources.GetObject("lblDNSName.Enabled")));
			this.errorProvider.SetError(this.lblDNSName, resources.GetString("lblDNSName.Error"));
			this.lblDNSName.Font = ((System.Drawing.Font)(resources.GetObject("lblDNSName.Font")));
			this.errorProvider.SetIconAlignment(this.lblDNSName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDNSName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDNSName, ((int)(resources.GetObject("lblDNSName.IconPadding"))));
			this.lblDNSName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDNSName.ImeMode")));
			this.lblDNSName.Location = ((System.Drawing.Point)(resources.GetObject("lblDNSName.Location")));
			this.lblDNSName.Name = "lblDNSName";
			this.lblDNSName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDNSName.RightToLeft")));
			this.lblDNSName.Size = ((System.Drawing.Size)(resources.GetObject("lblDNSName.Size")));
			this.lblDNSName.TabIndex = ((int)(resources.GetObject("lblDNSName.TabIndex")));
			this.lblDNSName.Text = resources.GetString("lblDNSName.Text");
            this.lblDNSName.Visible = ((bool)(resources.GetObject("lblDNSName.Visible")));

            //////////////////////////////////////////////////////////////////// 
            // ultraLabel17
            //  
            this.ultraLabel17.AccessibleDescription = resources.GetString("ultraLabel17.AccessibleDescription");
            this.ultraLabel17.AccessibleName = resources.GetString("ultraLabel17.AccessibleName");
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel17.Anchor")));
            this.ultraLabel17.AutoSize = ((bool)(resources.GetObject("ultraLabel17.AutoSize")));
            this.ultraLabel17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel17.BackgroundImage")));
            this.ultraLabel17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel17.Dock")));
            this.ultraLabel17.Enabled = ((bool)(resources.GetObject("ultraLabel17.Enabled")));
            this.errorProvider.SetError(this.ultraLabel17, resources.GetString("ultraLabel17.Error"));
            this.ultraLabel17.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel17.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel17.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel17, ((int)(resources.GetObject("ultraLabel17.IconPadding"))));
            this.ultraLabel17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel17.ImeMode")));
            this.ultraLabel17.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel17.Location")));
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel17.RightToLeft")));
            this.ultraLabel17.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel17.Size")));
            this.ultraLabel17.TabIndex = ((int)(resources.GetObject("ultraLabel17.TabIndex")));
            this.ultraLabel17.Text = resources.GetString("ultraLabel17.Text");
            this.ultraLabel17.Visible = ((bool)(resources.GetObject("ultraLabel17.Visible")));

            //////////////////////////////////////////////////////////////////// 
			// lblNetmask 
			//  
			this.lblNetmask.AccessibleDescription = resources.GetString("lblNetmask.AccessibleDescription");
			this.lblNetmask.AccessibleName = resources.GetString("lblNetmask.AccessibleName");
			this.lblNetmask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetmask.Anchor")));
			this.lblNetmask.AutoSize = ((bool)(resources.GetObject("lblNetmask.AutoSize")));
			this.lblNetmask.BackColor = System.Drawing.Color.Transparent;
			this.lblNetmask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblNetmask.BackgroundImage")));
			this.lblNetmask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNetmask.Dock")));
			this.lblNetmask.Enabled = ((bool)(resources.GetObject("lblNetmask.Enabled")));
			this.errorProvider.SetError(this.lblNetmask, resources.GetString("lblNetmask.Error"));
			this.lblNetmask.Font = ((System.Drawing.Font)(resources.GetObject("lblNetmask.Font")));
			this.errorProvider.SetIconAlignment(this.lblNetmask, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNetmask.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblNetmask, ((int)(resources.GetObject("lblNetmask.IconPadding"))));
			this.lblNetmask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNetmask.ImeMode")));
			this.lblNetmask.Location = ((System.Drawing.Point)(resources.GetObject("lblNetmask.Location")));
			this.lblNetmask.Name = "lblNetmask";
			this.lblNetmask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNetmask.RightToLeft")));
			this.lblNetmask.Size = ((System.Drawing.Size)(resources.GetObject("lblNetmask.Size")));
			this.lblNetmask.TabIndex = ((int)(resources.GetObject("lblNetmask.TabIndex")));
			this.lblNetmask.Text = resources.GetString("lblNetmask.Text");
            this.lblNetmask.Visible = ((bool)(resources.GetObject("lblNetmask.Visible")));

            //////////////////////////////////////////////////////////////////// 
			// lblDefaultRouter 
			//  
			this.lblDefaultRouter.AccessibleDescription = resources.GetString("lblDefaultRouter.AccessibleDescription");
			this.lblDefaultRouter.AccessibleName = resources.GetString("lblDefaultRouter.AccessibleName");
			this.lblDefaultRouter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDefaultRouter.Anchor")));
			this.lblDefaultRouter.AutoSize = ((bool)(resources.GetObject("lblDefaultRouter.AutoSize")));
			this.lblDefaultRouter.BackColor = System.Drawing.Color.Transparent;
			this.lblDefaultRouter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDefaultRouter.BackgroundImage")));
			this.lblDefaultRouter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDefaultRouter.Dock")));
			this.lblDefaultRouter.Enabled = ((bool)(resources.GetObject("lblDefaultRouter.Enabled")));
			this.errorProvider.SetError(this.lblDefaultRouter, resources.GetString("lblDefaultRouter.Error"));
			this.lblDefaultRouter.Font = ((System.Drawing.Font)(resources.GetObject("lblDefaultRouter.Font")));
			this.errorProvider.SetIconAlignment(this.lblDefaultRouter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDefaultRouter.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDefaultRouter, ((int)(resources.GetObject("lblDefaultRouter.IconPadding"))));
			this.lblDefaultRouter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDefaultRouter.ImeMode")));
			this.lblDefaultRouter.Location = ((System.Drawing.Point)(resources.GetObject("lblDefaultRouter.Location")));
			this.lblDefaultRouter.Name = "lblDefaultRouter";
			this.lblDefaultRouter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDefaultRouter.RightToLeft")));
			this.lblDefaultRouter.Size = ((System.Drawing.Size)(resources.GetObject("lblDefaultRouter.Size")));
			this.lblDefaultRouter.TabIndex = ((int)(resources.GetObject("lblDefaultRouter.TabIndex")));
			this.lblDefaultRouter.Text = resources.GetString("lblDefaultRouter.Text");
            this.lblDefaultRouter.Visible = ((bool)(resources.GetObject("lblDefaultRouter.Visible")));

            //////////////////////////////////////////////////////////////////// 
			// lblIPAddress 
			//  
			this.lblIPAddress.AccessibleDescription = resources.GetString("lblIPAddress.AccessibleDescription");
			this.lblIPAddress.AccessibleName = resources.GetString("lblIPAddress.AccessibleName");
			this.lblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPAddress.Anchor")));
			this.lblIPAddress.AutoSize = ((bool)(resources.GetObject("lblIPAddress.AutoSize")));
			this.lblIPAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblIPAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblIPAddress.BackgroundImage")));
			this.lblIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPAddress.Dock")));
			this.lblIPAddress.Enabled = ((bool)(resources.GetObject("lblIPAddress.Enabled")));
			this.errorProvider.SetError(this.lblIPAddress, resources.GetString("lblIPAddress.Error"));
			this.lblIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("lblIPAddress.Font")));
			this.errorProvider.SetIconAlignment(this.lblIPAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblIPAddress.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblIPAddress, ((int)(resources.GetObject("lblIPAddress.IconPadding"))));
			this.lblIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPAddress.ImeMode")));
			this.lblIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("lblIPAddress.Location")));
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPAddress.RightToLeft")));
			this.lblIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("lblIPAddress.Size")));
			this.lblIPAddress.TabIndex = ((int)(resources.GetObject("lblIPAddress.TabIndex")));
			this.lblIPAddress.Text = resources.GetString("lblIPAddress.Text");
            this.lblIPAddress.Visible = ((bool)(resources.GetObject("lblIPAddress.Visible")));

            //////////////////////////////////////////////////////////////////// 
			// lblIPSelection 
			//  
			this.lblIPSelection.AccessibleDescription = resources.GetString("lblIPSelection.AccessibleDescription");
			this.lblIPSelection.AccessibleName = resources.GetString("lblIPSelection.AccessibleName");
			this.lblIPSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPSelection.Anchor")));
			this.lblIPSelection.AutoSize = ((bool)(resources.GetObject("lblIPSelection.AutoSize")));
			this.lblIPSelection.BackColor = System.Drawing.Color.Transparent;
			this.lblIPSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblIPSelection.BackgroundImage")));
			this.lblIPSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPSelection.Dock")));
			this.lblIPSelection.Enabled = ((bool)(resources.GetObject("lblIPSelection.Enabled")));
			this.errorProvider.SetError(this.lblIPSelection, resources.GetString("lblIPSelection.Error"));
			this.lblIPSelection.Font = ((System.Drawing.Font)(resources.GetObject("lblIPSelection.Font")));
			this.errorProvider.SetIconAlignment(this.lblIPSelection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblIPSelection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblIPSelection, ((int)(resources.GetObject("lblIPSelection.IconPadding"))));
			this.lblIPSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPSelection.ImeMode")));
			this.lblIPSelection.Location = ((System.Drawing.Point)(resources.GetObject("lblIPSelection.Location")));
			this.lblIPSelection.Name = "lblIPSelection";
			this.lblIPSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPSelection.RightToLeft")));
			this.lblIPSelection.Size = ((System.Drawing.Size)(resources.GetObject("lblIPSelection.Size")));
			this.lblIPSelection.TabIndex = ((int)(resources.GetObject("lblIPSelection.TabIndex")));
			this.lblIPSelection.Text = resources.GetString("lblIPSelection.Text");
            this.lblIPSelection.Visible = ((bool)(resources.GetObject("lblIPSelection.Visible")));

            //////////////////////////////////////////////////////////////////// 
            // ultraLabel11
            // 
            this.ultraLabel11.AccessibleDescription = resources.GetString("ultraLabel11.AccessibleDescription");
            this.ultraLabel11.AccessibleName = resources.GetString("ultraLabel11.AccessibleName");
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel11.Anchor")));
            this.ultraLabel11.AutoSize = ((bool)(resources.GetObject("ultraLabel11.AutoSize")));
            this.ultraLabel11.BackColor = System.Drawing.Color.Transparent;
        }
        #endregion Initialize Component Part 5
    }
}
