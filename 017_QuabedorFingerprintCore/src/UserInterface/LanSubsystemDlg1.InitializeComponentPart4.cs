using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Quabedor.Fingerprint.Utilities;
using Quabedor.Fingerprint.Validation;

namespace Quabedor.Fingerprint.Core.UserInterface {
	public partial class LanSubsystemDlg1 : SubsystemDlgBase {
		private void InitializeComponentPart4() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LanSubsystemDlg1));
			this.ultraTabPageControl10.AccessibleDescription = resources.GetString("ultraTabPageControl10.AccessibleDescription");
			this.ultraTabPageControl10.AccessibleName = resources.GetString("ultraTabPageControl10.AccessibleName");
			this.ultraTabPageControl10.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl10.AutoScroll")));
			this.ultraTabPageControl10.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl10.AutoScrollMargin")));
			this.ultraTabPageControl10.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl10.AutoScrollMinSize")));
			this.ultraTabPageControl10.Controls.Add(this.TrapAddress4);
			this.ultraTabPageControl10.Controls.Add(this.TrapEnable4);
			this.ultraTabPageControl10.Controls.Add(this.TrapName4);
			this.ultraTabPageControl10.Controls.Add(this.TrapCommunity4);
			this.ultraTabPageControl10.Controls.Add(this.TrapPort4);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel41);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel42);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel43);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel44);
			this.ultraTabPageControl10.Controls.Add(this.ultraLabel45);
			this.ultraTabPageControl10.Enabled = ((bool)(resources.GetObject("ultraTabPageControl10.Enabled")));
			this.errorProvider.SetError(this.ultraTabPageControl10, resources.GetString("ultraTabPageControl10.Error"));
			this.ultraTabPageControl10.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl10.Font")));
			this.errorProvider.SetIconAlignment(this.ultraTabPageControl10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl10.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraTabPageControl10, ((int)(resources.GetObject("ultraTabPageControl10.IconPadding"))));
			this.ultraTabPageControl10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl10.ImeMode")));
			this.ultraTabPageControl10.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl10.Location")));
			this.ultraTabPageControl10.Name = "ultraTabPageControl10";
			this.ultraTabPageControl10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl10.RightToLeft")));
			this.ultraTabPageControl10.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl10.Size")));
			// 
			// TrapAddress4
			// 
			this.TrapAddress4.AccessibleDescription = resources.GetString("TrapAddress4.AccessibleDescription");
			this.TrapAddress4.AccessibleName = resources.GetString("TrapAddress4.AccessibleName");
			this.TrapAddress4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrapAddress4.Anchor")));
			this.TrapAddress4.AutoScroll = ((bool)(resources.GetObject("TrapAddress4.AutoScroll")));
			this.TrapAddress4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TrapAddress4.AutoScrollMargin")));
			this.TrapAddress4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TrapAddress4.AutoScrollMinSize")));
			this.TrapAddress4.AutoSize = false;
			this.TrapAddress4.BackColor = System.Drawing.SystemColors.Window;
			this.TrapAddress4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrapAddress4.BackgroundImage")));
			this.TrapAddress4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TrapAddress4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrapAddress4.Dock")));
			this.TrapAddress4.Enabled = ((bool)(resources.GetObject("TrapAddress4.Enabled")));
			this.errorProvider.SetError(this.TrapAddress4, resources.GetString("TrapAddress4.Error"));
			this.TrapAddress4.Font = ((System.Drawing.Font)(resources.GetObject("TrapAddress4.Font")));
			this.errorProvider.SetIconAlignment(this.TrapAddress4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrapAddress4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TrapAddress4, ((int)(resources.GetObject("TrapAddress4.IconPadding"))));
			this.TrapAddress4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrapAddress4.ImeMode")));
			this.TrapAddress4.Location = ((System.Drawing.Point)(resources.GetObject("TrapAddress4.Location")));
			this.TrapAddress4.Name = "TrapAddress4";
			this.TrapAddress4.ReadOnly = false;
			this.TrapAddress4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrapAddress4.RightToLeft")));
			this.TrapAddress4.Size = ((System.Drawing.Size)(resources.GetObject("TrapAddress4.Size")));
			this.TrapAddress4.TabIndex = ((int)(resources.GetObject("TrapAddress4.TabIndex")));
			this.TrapAddress4.Visible = ((bool)(resources.GetObject("TrapAddress4.Visible")));
			// 
			// TrapEnable4
			// 
			this.TrapEnable4.AccessibleDescription = resources.GetString("TrapEnable4.AccessibleDescription");
			this.TrapEnable4.AccessibleName = resources.GetString("TrapEnable4.AccessibleName");
			this.TrapEnable4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrapEnable4.Anchor")));
			this.TrapEnable4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrapEnable4.BackgroundImage")));
			this.TrapEnable4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrapEnable4.Dock")));
			this.TrapEnable4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TrapEnable4.Enabled = ((bool)(resources.GetObject("TrapEnable4.Enabled")));
			this.errorProvider.SetError(this.TrapEnable4, resources.GetString("TrapEnable4.Error"));
			this.TrapEnable4.Font = ((System.Drawing.Font)(resources.GetObject("TrapEnable4.Font")));
			this.errorProvider.SetIconAlignment(this.TrapEnable4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrapEnable4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TrapEnable4, ((int)(resources.GetObject("TrapEnable4.IconPadding"))));
			this.TrapEnable4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrapEnable4.ImeMode")));
			this.TrapEnable4.IntegralHeight = ((bool)(resources.GetObject("TrapEnable4.IntegralHeight")));
			this.TrapEnable4.ItemHeight = ((int)(resources.GetObject("TrapEnable4.ItemHeight")));
			this.TrapEnable4.Location = ((System.Drawing.Point)(resources.GetObject("TrapEnable4.Location")));
			this.TrapEnable4.MaxDropDownItems = ((int)(resources.GetObject("TrapEnable4.MaxDropDownItems")));
			this.TrapEnable4.MaxLength = ((int)(resources.GetObject("TrapEnable4.MaxLength")));
			this.TrapEnable4.Name = "TrapEnable4";
			this.TrapEnable4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrapEnable4.RightToLeft")));
			this.TrapEnable4.Size = ((System.Drawing.Size)(resources.GetObject("TrapEnable4.Size")));
			this.TrapEnable4.TabIndex = ((int)(resources.GetObject("TrapEnable4.TabIndex")));
			this.TrapEnable4.Text = resources.GetString("TrapEnable4.Text");
			this.TrapEnable4.Visible = ((bool)(resources.GetObject("TrapEnable4.Visible")));
			// 
			// TrapName4
			// 
			this.TrapName4.AccessibleDescription = resources.GetString("TrapName4.AccessibleDescription");
			this.TrapName4.AccessibleName = resources.GetString("TrapName4.AccessibleName");
			this.TrapName4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrapName4.Anchor")));
			this.TrapName4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrapName4.BackgroundImage")));
			this.TrapName4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrapName4.Dock")));
			this.TrapName4.Enabled = ((bool)(resources.GetObject("TrapName4.Enabled")));
			this.errorProvider.SetError(this.TrapName4, resources.GetString("TrapName4.Error"));
			this.TrapName4.Font = ((System.Drawing.Font)(resources.GetObject("TrapName4.Font")));
			this.errorProvider.SetIconAlignment(this.TrapName4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrapName4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TrapName4, ((int)(resources.GetObject("TrapName4.IconPadding"))));
			this.TrapName4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrapName4.ImeMode")));
			this.TrapName4.Location = ((System.Drawing.Point)(resources.GetObject("TrapName4.Location")));
			this.TrapName4.Multiline = ((bool)(resources.GetObject("TrapName4.Multiline")));
			this.TrapName4.Name = "TrapName4";
			this.TrapName4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrapName4.RightToLeft")));
			this.TrapName4.Size = ((System.Drawing.Size)(resources.GetObject("TrapName4.Size")));
			this.TrapName4.TabIndex = ((int)(resources.GetObject("TrapName4.TabIndex")));
			this.TrapName4.Text = resources.GetString("TrapName4.Text");
			this.TrapName4.Visible = ((bool)(resources.GetObject("TrapName4.Visible")));
			// 
			// TrapCommunity4
			// 
			this.TrapCommunity4.AccessibleDescription = resources.GetString("TrapCommunity4.AccessibleDescription");
			this.TrapCommunity4.AccessibleName = resources.GetString("TrapCommunity4.AccessibleName");
			this.TrapCommunity4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrapCommunity4.Anchor")));
			this.TrapCommunity4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrapCommunity4.BackgroundImage")));
			this.TrapCommunity4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrapCommunity4.Dock")));
			this.TrapCommunity4.Enabled = ((bool)(resources.GetObject("TrapCommunity4.Enabled")));
			this.errorProvider.SetError(this.TrapCommunity4, resources.GetString("TrapCommunity4.Error"));
			this.TrapCommunity4.Font = ((System.Drawing.Font)(resources.GetObject("TrapCommunity4.Font")));
			this.errorProvider.SetIconAlignment(this.TrapCommunity4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrapCommunity4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TrapCommunity4, ((int)(resources.GetObject("TrapCommunity4.IconPadding"))));
			this.TrapCommunity4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrapCommunity4.ImeMode")));
			this.TrapCommunity4.Location = ((System.Drawing.Point)(resources.GetObject("TrapCommunity4.Location")));
			this.TrapCommunity4.Multiline = ((bool)(resources.GetObject("TrapCommunity4.Multiline")));
			this.TrapCommunity4.Name = "TrapCommunity4";
			this.TrapCommunity4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrapCommunity4.RightToLeft")));
			this.TrapCommunity4.Size = ((System.Drawing.Size)(resources.GetObject("TrapCommunity4.Size")));
			this.TrapCommunity4.TabIndex = ((int)(resources.GetObject("TrapCommunity4.TabIndex")));
			this.TrapCommunity4.Text = resources.GetString("TrapCommunity4.Text");
			this.TrapCommunity4.Visible = ((bool)(resources.GetObject("TrapCommunity4.Visible")));
			// 
			// TrapPort4
			// 
			this.TrapPort4.AccessibleDescription = resources.GetString("TrapPort4.AccessibleDescription");
			this.TrapPort4.AccessibleName = resources.GetString("TrapPort4.AccessibleName");
			this.TrapPort4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrapPort4.Anchor")));
			this.TrapPort4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrapPort4.BackgroundImage")));
			this.TrapPort4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrapPort4.Dock")));
			this.TrapPort4.Enabled = ((bool)(resources.GetObject("TrapPort4.Enabled")));
			this.errorProvider.SetError(this.TrapPort4, resources.GetString("TrapPort4.Error"));
			this.TrapPort4.Font = ((System.Drawing.Font)(resources.GetObject("TrapPort4.Font")));
			this.errorProvider.SetIconAlignment(this.TrapPort4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrapPort4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TrapPort4, ((int)(resources.GetObject("TrapPort4.IconPadding"))));
			this.TrapPort4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrapPort4.ImeMode")));
			this.TrapPort4.Location = ((System.Drawing.Point)(resources.GetObject("TrapPort4.Location")));
			this.TrapPort4.Multiline = ((bool)(resources.GetObject("TrapPort4.Multiline")));
			this.TrapPort4.Name = "TrapPort4";
			this.TrapPort4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrapPort4.RightToLeft")));
			this.TrapPort4.Size = ((System.Drawing.Size)(resources.GetObject("TrapPort4.Size")));
			this.TrapPort4.TabIndex = ((int)(resources.GetObject("TrapPort4.TabIndex")));
			this.TrapPort4.Text = resources.GetString("TrapPort4.Text");
			this.TrapPort4.Visible = ((bool)(resources.GetObject("TrapPort4.Visible")));
			// 
			// ultraLabel41
			// 
			this.ultraLabel41.AccessibleDescription = resources.GetString("ultraLabel41.AccessibleDescription");
			this.ultraLabel41.AccessibleName = resources.GetString("ultraLabel41.AccessibleName");
			this.ultraLabel41.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel41.Anchor")));
			this.ultraLabel41.AutoSize = ((bool)(resources.GetObject("ultraLabel41.AutoSize")));
			this.ultraLabel41.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel41.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel41.BackgroundImage")));
			this.ultraLabel41.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel41.Dock")));
			this.ultraLabel41.Enabled = ((bool)(resources.GetObject("ultraLabel41.Enabled")));
			this.errorProvider.SetError(this.ultraLabel41, resources.GetString("ultraLabel41.Error"));
			this.ultraLabel41.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel41.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel41, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel41.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel41, ((int)(resources.GetObject("ultraLabel41.IconPadding"))));
			this.ultraLabel41.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel41.ImeMode")));
			this.ultraLabel41.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel41.Location")));
			this.ultraLabel41.Name = "ultraLabel41";
			this.ultraLabel41.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel41.RightToLeft")));
			this.ultraLabel41.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel41.Size")));
			this.ultraLabel41.TabIndex = ((int)(resources.GetObject("ultraLabel41.TabIndex")));
			this.ultraLabel41.Text = resources.GetString("ultraLabel41.Text");
			this.ultraLabel41.Visible = ((bool)(resources.GetObject("ultraLabel41.Visible")));
			// 
			// ultraLabel42
			// 
			this.ultraLabel42.AccessibleDescription = resources.GetString("ultraLabel42.AccessibleDescription");
			this.ultraLabel42.AccessibleName = resources.GetString("ultraLabel42.AccessibleName");
			this.ultraLabel42.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel42.Anchor")));
			this.ultraLabel42.AutoSize = ((bool)(resources.GetObject("ultraLabel42.AutoSize")));
			this.ultraLabel42.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel42.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel42.BackgroundImage")));
			this.ultraLabel42.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel42.Dock")));
			this.ultraLabel42.Enabled = ((bool)(resources.GetObject("ultraLabel42.Enabled")));
			this.errorProvider.SetError(this.ultraLabel42, resources.GetString("ultraLabel42.Error"));
			this.ultraLabel42.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel42.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel42, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel42.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel42, ((int)(resources.GetObject("ultraLabel42.IconPadding"))));
			this.ultraLabel42.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel42.ImeMode")));
			this.ultraLabel42.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel42.Location")));
			this.ultraLabel42.Name = "ultraLabel42";
			this.ultraLabel42.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel42.RightToLeft")));
			this.ultraLabel42.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel42.Size")));
			this.ultraLabel42.TabIndex = ((int)(resources.GetObject("ultraLabel42.TabIndex")));
			this.ultraLabel42.Text = resources.GetString("ultraLabel42.Text");
			this.ultraLabel42.Visible = ((bool)(resources.GetObject("ultraLabel42.Visible")));
			// 
			// ultraLabel43
			// 
			this.ultraLabel43.AccessibleDescription = resources.GetString("ultraLabel43.AccessibleDescription");
			this.ultraLabel43.AccessibleName = resources.GetString("ultraLabel43.AccessibleName");
			this.ultraLabel43.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel43.Anchor")));
			this.ultraLabel43.AutoSize = ((bool)(resources.GetObject("ultraLabel43.AutoSize")));
			this.ultraLabel43.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel43.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel43.BackgroundImage")));
			this.ultraLabel43.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel43.Dock")));
			this.ultraLabel43.Enabled = ((bool)(resources.GetObject("ultraLabel43.Enabled")));
			this.errorProvider.SetError(this.ultraLabel43, resources.GetString("ultraLabel43.Error"));
			this.ultraLabel43.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel43.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel43, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel43.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel43, ((int)(resources.GetObject("ultraLabel43.IconPadding"))));
			this.ultraLabel43.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel43.ImeMode")));
			this.ultraLabel43.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel43.Location")));
			this.ultraLabel43.Name = "ultraLabel43";
			this.ultraLabel43.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel43.RightToLeft")));
			this.ultraLabel43.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel43.Size")));
			this.ultraLabel43.TabIndex = ((int)(resources.GetObject("ultraLabel43.TabIndex")));
			this.ultraLabel43.Text = resources.GetString("ultraLabel43.Text");
			this.ultraLabel43.Visible = ((bool)(resources.GetObject("ultraLabel43.Visible")));
			// 
			// ultraLabel44
			// 
			this.ultraLabel44.AccessibleDescription = resources.GetString("ultraLabel44.AccessibleDescription");
			this.ultraLabel44.AccessibleName = resources.GetString("ultraLabel44.AccessibleName");
			this.ultraLabel44.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel44.Anchor")));
			this.ultraLabel44.AutoSize = ((bool)(resources.GetObject("ultraLabel44.AutoSize")));
			this.ultraLabel44.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel44.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel44.BackgroundImage")));
			this.ultraLabel44.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel44.Dock")));
			this.ultraLabel44.Enabled = ((bool)(resources.GetObject("ultraLabel44.Enabled")));
			this.errorProvider.SetError(this.ultraLabel44, resources.GetString("ultraLabel44.Error"));
			this.ultraLabel44.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel44.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel44, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel44.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel44, ((int)(resources.GetObject("ultraLabel44.IconPadding"))));
			this.ultraLabel44.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel44.ImeMode")));
			this.ultraLabel44.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel44.Location")));
			this.ultraLabel44.Name = "ultraLabel44";
			this.ultraLabel44.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel44.RightToLeft")));
			this.ultraLabel44.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel44.Size")));
			this.ultraLabel44.TabIndex = ((int)(resources.GetObject("ultraLabel44.TabIndex")));
			this.ultraLabel44.Text = resources.GetString("ultraLabel44.Text");
			this.ultraLabel44.Visible = ((bool)(resources.GetObject("ultraLabel44.Visible")));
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
			// ultraLabel22
			// 
			this.ultraLabel22.AccessibleDescription = resources.GetString("ultraLabel22.AccessibleDescription");
			this.ultraLabel22.AccessibleName = resources.GetString("ultraLabel22.AccessibleName");
			this.ultraLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel22.Anchor")));
			this.ultraLabel22.AutoSize = ((bool)(resources.GetObject("ultraLabel22.AutoSize")));
			this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel22.BackgroundImage")));
			this.ultraLabel22.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel22.Dock")));
			this.ultraLabel22.Enabled = ((bool)(resources.GetObject("ultraLabel22.Enabled")));
			this.errorProvider.SetError(this.ultraLabel22, resources.GetString("ultraLabel22.Error"));
			this.ultraLabel22.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel22.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel22, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel22.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel22, ((int)(resources.GetObject("ultraLabel22.IconPadding"))));
			this.ultraLabel22.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel22.ImeMode")));
			this.ultraLabel22.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel22.Location")));
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel22.RightToLeft")));
			this.ultraLabel22.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel22.Size")));
			this.ultraLabel22.TabIndex = ((int)(resources.GetObject("ultraLabel22.TabIndex")));
			this.ultraLabel22.Text = resources.GetString("ultraLabel22.Text");
			this.ultraLabel22.Visible = ((bool)(resources.GetObject("ultraLabel22.Visible")));
			// 
			// SnmpWriteCommunity
			// 
			this.SnmpWriteCommunity.AccessibleDescription = resources.GetString("SnmpWriteCommunity.AccessibleDescription");
			this.SnmpWriteCommunity.AccessibleName = resources.GetString("SnmpWriteCommunity.AccessibleName");
			this.SnmpWriteCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SnmpWriteCommunity.Anchor")));
			this.SnmpWriteCommunity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SnmpWriteCommunity.BackgroundImage")));
			this.SnmpWriteCommunity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SnmpWriteCommunity.Dock")));
			this.SnmpWriteCommunity.Enabled = ((bool)(resources.GetObject("SnmpWriteCommunity.Enabled")));
			this.errorProvider.SetError(this.SnmpWriteCommunity, resources.GetString("SnmpWriteCommunity.Error"));
			this.SnmpWriteCommunity.Font = ((System.Drawing.Font)(resources.GetObject("SnmpWriteCommunity.Font")));
			this.errorProvider.SetIconAlignment(this.SnmpWriteCommunity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SnmpWriteCommunity.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SnmpWriteCommunity, ((int)(resources.GetObject("SnmpWriteCommunity.IconPadding"))));
			this.SnmpWriteCommunity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SnmpWriteCommunity.ImeMode")));
			this.SnmpWriteCommunity.Location = ((System.Drawing.Point)(resources.GetObject("SnmpWriteCommunity.Location")));
			this.SnmpWriteCommunity.Multiline = ((bool)(resources.GetObject("SnmpWriteCommunity.Multiline")));
			this.SnmpWriteCommunity.Name = "SnmpWriteCommunity";
			this.SnmpWriteCommunity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SnmpWriteCommunity.RightToLeft")));
			this.SnmpWriteCommunity.Size = ((System.Drawing.Size)(resources.GetObject("SnmpWriteCommunity.Size")));
			this.SnmpWriteCommunity.TabIndex = ((int)(resources.GetObject("SnmpWriteCommunity.TabIndex")));
			this.SnmpWriteCommunity.Text = resources.GetString("SnmpWriteCommunity.Text");
			this.SnmpWriteCommunity.Visible = ((bool)(resources.GetObject("SnmpWriteCommunity.Visible")));
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.AccessibleDescription = resources.GetString("ultraLabel15.AccessibleDescription");
			this.ultraLabel15.AccessibleName = resources.GetString("ultraLabel15.AccessibleName");
			this.ultraLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel15.Anchor")));
			this.ultraLabel15.AutoSize = ((bool)(resources.GetObject("ultraLabel15.AutoSize")));
			this.ultraLabel15.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel15.BackgroundImage")));
			this.ultraLabel15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel15.Dock")));
			this.ultraLabel15.Enabled = ((bool)(resources.GetObject("ultraLabel15.Enabled")));
			this.errorProvider.SetError(this.ultraLabel15, resources.GetString("ultraLabel15.Error"));
			this.ultraLabel15.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel15.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel15.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel15, ((int)(resources.GetObject("ultraLabel15.IconPadding"))));
			this.ultraLabel15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel15.ImeMode")));
			this.ultraLabel15.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel15.Location")));
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel15.RightToLeft")));
			this.ultraLabel15.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel15.Size")));
			this.ultraLabel15.TabIndex = ((int)(resources.GetObject("ultraLabel15.TabIndex")));
			this.ultraLabel15.Text = resources.GetString("ultraLabel15.Text");
			this.ultraLabel15.Visible = ((bool)(resources.GetObject("ultraLabel15.Visible")));
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.AccessibleDescription = resources.GetString("ultraLabel16.AccessibleDescription");
			this.ultraLabel16.AccessibleName = resources.GetString("ultraLabel16.AccessibleName");
			this.ultraLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel16.Anchor")));
			this.ultraLabel16.AutoSize = ((bool)(resources.GetObject("ultraLabel16.AutoSize")));
			this.ultraLabel16.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel16.BackgroundImage")));
			this.ultraLabel16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel16.Dock")));
			this.ultraLabel16.Enabled = ((bool)(resources.GetObject("ultraLabel16.Enabled")));
			this.errorProvider.SetError(this.ultraLabel16, resources.GetString("ultraLabel16.Error"));
			this.ultraLabel16.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel16.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel16.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel16, ((int)(resources.GetObject("ultraLabel16.IconPadding"))));
			this.ultraLabel16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel16.ImeMode")));
			this.ultraLabel16.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel16.Location")));
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel16.RightToLeft")));
			this.ultraLabel16.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel16.Size")));
			this.ultraLabel16.TabIndex = ((int)(resources.GetObject("ultraLabel16.TabIndex")));
			this.ultraLabel16.Text = resources.GetString("ultraLabel16.Text");
			this.ultraLabel16.Visible = ((bool)(resources.GetObject("ultraLabel16.Visible")));
			// 
			// SnmpReadCommunity
			// 
			this.SnmpReadCommunity.AccessibleDescription = resources.GetString("SnmpReadCommunity.AccessibleDescription");
			this.SnmpReadCommunity.AccessibleName = resources.GetString("SnmpReadCommunity.AccessibleName");
			this.SnmpReadCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SnmpReadCommunity.Anchor")));
			this.SnmpReadCommunity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SnmpReadCommunity.BackgroundImage")));
			this.SnmpReadCommunity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SnmpReadCommunity.Dock")));
			this.SnmpReadCommunity.Enabled = ((bool)(resources.GetObject("SnmpReadCommunity.Enabled")));
			this.errorProvider.SetError(this.SnmpReadCommunity, resources.GetString("SnmpReadCommunity.Error"));
			this.SnmpReadCommunity.Font = ((System.Drawing.Font)(resources.GetObject("SnmpReadCommunity.Font")));
			this.errorProvider.SetIconAlignment(this.SnmpReadCommunity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SnmpReadCommunity.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.SnmpReadCommunity, ((int)(resources.GetObject("SnmpReadCommunity.IconPadding"))));
			this.SnmpReadCommunity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SnmpReadCommunity.ImeMode")));
			this.SnmpReadCommunity.Location = ((System.Drawing.Point)(resources.GetObject("SnmpReadCommunity.Location")));
			this.SnmpReadCommunity.Multiline = ((bool)(resources.GetObject("SnmpReadCommunity.Multiline")));
			this.SnmpReadCommunity.Name = "SnmpReadCommunity";
			this.SnmpReadCommunity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SnmpReadCommunity.RightToLeft")));
			this.SnmpReadCommunity.Size = ((System.Drawing.Size)(resources.GetObject("SnmpReadCommunity.Size")));
			this.SnmpReadCommunity.TabIndex = ((int)(resources.GetObject("SnmpReadCommunity.TabIndex")));
			this.SnmpReadCommunity.Text = resources.GetString("SnmpReadCommunity.Text");
			this.SnmpReadCommunity.Visible = ((bool)(resources.GetObject("SnmpReadCommunity.Visible")));
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.AccessibleDescription = resources.GetString("ultraTabPageControl5.AccessibleDescription");
			this.ultraTabPageControl5.AccessibleName = resources.GetString("ultraTabPageControl5.AccessibleName");
			this.ultraTabPageControl5.AutoScroll = ((bool)(resources.GetObject("ultraTabPageControl5.AutoScroll")));
			this.ultraTabPageControl5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl5.AutoScrollMargin")));
			this.ultraTabPageControl5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl5.AutoScrollMinSize")));
			this.ultraTabPageControl5.Controls.Add(this.cmbDdnsMode);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl5.Controls.Add(this.DdnsTsigKeyName);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel9);
			this.ultraTabPageControl5.Controls.Add(this.DdnsTsigKey);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel8);
			this.ultraTabPageControl5.Controls.Add(this.TimeServer);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel7);
			this.ultraTabPageControl5.Controls.Add(this.DdnsZone);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl5.Controls.Add(this.DdnsAlias);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultDns);
			this.ultraTabPageControl5.Enabled = ((bool)(resources.GetObject("ultraTabPageControl5.Enabled")));
			this.errorProvider.SetError(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.Error"));
			this.ultraTabPageControl5.Font = ((System.Drawing.Font)(resources.GetObject("ultraTabPageControl5.Font")));
			this.errorProvider.SetIconAlignment(this.ultraTabPageControl5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraTabPageControl5, ((int)(resources.GetObject("ultraTabPageControl5.IconPadding"))));
			this.ultraTabPageControl5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTabPageControl5.ImeMode")));
			this.ultraTabPageControl5.Location = ((System.Drawing.Point)(resources.GetObject("ultraTabPageControl5.Location")));
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTabPageControl5.RightToLeft")));
			this.ultraTabPageControl5.Size = ((System.Drawing.Size)(resources.GetObject("ultraTabPageControl5.Size")));
			// 
			// cmbDdnsMode
			// 
			this.cmbDdnsMode.AccessibleDescription = resources.GetString("cmbDdnsMode.AccessibleDescription");
			this.cmbDdnsMode.AccessibleName = resources.GetString("cmbDdnsMode.AccessibleName");
			this.cmbDdnsMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbDdnsMode.Anchor")));
			this.cmbDdnsMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbDdnsMode.BackgroundImage")));
			this.cmbDdnsMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbDdnsMode.Dock")));
			this.cmbDdnsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDdnsMode.Enabled = ((bool)(resources.GetObject("cmbDdnsMode.Enabled")));
			this.errorProvider.SetError(this.cmbDdnsMode, resources.GetString("cmbDdnsMode.Error"));
			this.cmbDdnsMode.Font = ((System.Drawing.Font)(resources.GetObject("cmbDdnsMode.Font")));
			this.errorProvider.SetIconAlignment(this.cmbDdnsMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDdnsMode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmbDdnsMode, ((int)(resources.GetObject("cmbDdnsMode.IconPadding"))));
			this.cmbDdnsMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbDdnsMode.ImeMode")));
			this.cmbDdnsMode.IntegralHeight = ((bool)(resources.GetObject("cmbDdnsMode.IntegralHeight")));
			this.cmbDdnsMode.ItemHeight = ((int)(resources.GetObject("cmbDdnsMode.ItemHeight")));
			this.cmbDdnsMode.Location = ((System.Drawing.Point)(resources.GetObject("cmbDdnsMode.Location")));
			this.cmbDdnsMode.MaxDropDownItems = ((int)(resources.GetObject("cmbDdnsMode.MaxDropDownItems")));
			this.cmbDdnsMode.MaxLength = ((int)(resources.GetObject("cmbDdnsMode.MaxLength")));
			this.cmbDdnsMode.Name = "cmbDdnsMode";
			this.cmbDdnsMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbDdnsMode.RightToLeft")));
			this.cmbDdnsMode.Size = ((System.Drawing.Size)(resources.GetObject("cmbDdnsMode.Size")));
			this.cmbDdnsMode.TabIndex = ((int)(resources.GetObject("cmbDdnsMode.TabIndex")));
			this.cmbDdnsMode.Text = resources.GetString("cmbDdnsMode.Text");
			this.cmbDdnsMode.Visible = ((bool)(resources.GetObject("cmbDdnsMode.Visible")));
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AccessibleDescription = resources.GetString("ultraLabel1.AccessibleDescription");
			this.ultraLabel1.AccessibleName = resources.GetString("ultraLabel1.AccessibleName");
			this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel1.Anchor")));
			this.ultraLabel1.AutoSize = ((bool)(resources.GetObject("ultraLabel1.AutoSize")));
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel1.BackgroundImage")));
			this.ultraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel1.Dock")));
			this.ultraLabel1.Enabled = ((bool)(resources.GetObject("ultraLabel1.Enabled")));
			this.errorProvider.SetError(this.ultraLabel1, resources.GetString("ultraLabel1.Error"));
			this.ultraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel1.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel1, ((int)(resources.GetObject("ultraLabel1.IconPadding"))));
			this.ultraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel1.ImeMode")));
			this.ultraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel1.Location")));
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel1.RightToLeft")));
			this.ultraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel1.Size")));
			this.ultraLabel1.TabIndex = ((int)(resources.GetObject("ultraLabel1.TabIndex")));
			this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
			this.ultraLabel1.Visible = ((bool)(resources.GetObject("ultraLabel1.Visible")));
			// 
			// DdnsTsigKeyName
			// 
			this.DdnsTsigKeyName.AccessibleDescription = resources.GetString("DdnsTsigKeyName.AccessibleDescription");
			this.DdnsTsigKeyName.AccessibleName = resources.GetString("DdnsTsigKeyName.AccessibleName");
			this.DdnsTsigKeyName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DdnsTsigKeyName.Anchor")));
			this.DdnsTsigKeyName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DdnsTsigKeyName.BackgroundImage")));
			this.DdnsTsigKeyName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DdnsTsigKeyName.Dock")));
			this.DdnsTsigKeyName.Enabled = ((bool)(resources.GetObject("DdnsTsigKeyName.Enabled")));
			this.errorProvider.SetError(this.DdnsTsigKeyName, resources.GetString("DdnsTsigKeyName.Error"));
			this.DdnsTsigKeyName.Font = ((System.Drawing.Font)(resources.GetObject("DdnsTsigKeyName.Font")));
			this.errorProvider.SetIconAlignment(this.DdnsTsigKeyName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DdnsTsigKeyName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.DdnsTsigKeyName, ((int)(resources.GetObject("DdnsTsigKeyName.IconPadding"))));
			this.DdnsTsigKeyName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DdnsTsigKeyName.ImeMode")));
			this.DdnsTsigKeyName.Location = ((System.Drawing.Point)(resources.GetObject("DdnsTsigKeyName.Location")));
			this.DdnsTsigKeyName.Multiline = ((bool)(resources.GetObject("DdnsTsigKeyName.Multiline")));
			this.DdnsTsigKeyName.Name = "DdnsTsigKeyName";
			this.DdnsTsigKeyName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DdnsTsigKeyName.RightToLeft")));
			this.DdnsTsigKeyName.Size = ((System.Drawing.Size)(resources.GetObject("DdnsTsigKeyName.Size")));
			this.DdnsTsigKeyName.TabIndex = ((int)(resources.GetObject("DdnsTsigKeyName.TabIndex")));
			this.DdnsTsigKeyName.Text = resources.GetString("DdnsTsigKeyName.Text");
			this.DdnsTsigKeyName.Visible = ((bool)(resources.GetObject("DdnsTsigKeyName.Visible")));
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AccessibleDescription = resources.GetString("ultraLabel9.AccessibleDescription");
			this.ultraLabel9.AccessibleName = resources.GetString("ultraLabel9.AccessibleName");
			this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel9.Anchor")));
			this.ultraLabel9.AutoSize = ((bool)(resources.GetObject("ultraLabel9.AutoSize")));
			this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel9.BackgroundImage")));
			this.ultraLabel9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel9.Dock")));
			this.ultraLabel9.Enabled = ((bool)(resources.GetObject("ultraLabel9.Enabled")));
			this.errorProvider.SetError(this.ultraLabel9, resources.GetString("ultraLabel9.Error"));
			this.ultraLabel9.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel9.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel9.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel9, ((int)(resources.GetObject("ultraLabel9.IconPadding"))));
			this.ultraLabel9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel9.ImeMode")));
			this.ultraLabel9.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel9.Location")));
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel9.RightToLeft")));
			this.ultraLabel9.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel9.Size")));
			this.ultraLabel9.TabIndex = ((int)(resources.GetObject("ultraLabel9.TabIndex")));
			this.ultraLabel9.Text = resources.GetString("ultraLabel9.Text");
			this.ultraLabel9.Visible = ((bool)(resources.GetObject("ultraLabel9.Visible")));
			// 
			// DdnsTsigKey
			// 
			this.DdnsTsigKey.AccessibleDescription = resources.GetString("DdnsTsigKey.AccessibleDescription");
			this.DdnsTsigKey.AccessibleName = resources.GetString("DdnsTsigKey.AccessibleName");
			this.DdnsTsigKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DdnsTsigKey.Anchor")));
			this.DdnsTsigKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DdnsTsigKey.BackgroundImage")));
			this.DdnsTsigKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DdnsTsigKey.Dock")));
			this.DdnsTsigKey.Enabled = ((bool)(resources.GetObject("DdnsTsigKey.Enabled")));
			this.errorProvider.SetError(this.DdnsTsigKey, resources.GetString("DdnsTsigKey.Error"));
			this.DdnsTsigKey.Font = ((System.Drawing.Font)(resources.GetObject("DdnsTsigKey.Font")));
			this.errorProvider.SetIconAlignment(this.DdnsTsigKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DdnsTsigKey.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.DdnsTsigKey, ((int)(resources.GetObject("DdnsTsigKey.IconPadding"))));
			this.DdnsTsigKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DdnsTsigKey.ImeMode")));
			this.DdnsTsigKey.Location = ((System.Drawing.Point)(resources.GetObject("DdnsTsigKey.Location")));
			this.DdnsTsigKey.Multiline = ((bool)(resources.GetObject("DdnsTsigKey.Multiline")));
			this.DdnsTsigKey.Name = "DdnsTsigKey";
			this.DdnsTsigKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DdnsTsigKey.RightToLeft")));
			this.DdnsTsigKey.Size = ((System.Drawing.Size)(resources.GetObject("DdnsTsigKey.Size")));
			this.DdnsTsigKey.TabIndex = ((int)(resources.GetObject("DdnsTsigKey.TabIndex")));
			this.DdnsTsigKey.Text = resources.GetString("DdnsTsigKey.Text");
			this.DdnsTsigKey.Visible = ((bool)(resources.GetObject("DdnsTsigKey.Visible")));
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AccessibleDescription = resources.GetString("ultraLabel8.AccessibleDescription");
			this.ultraLabel8.AccessibleName = resources.GetString("ultraLabel8.AccessibleName");
			this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel8.Anchor")));
			this.ultraLabel8.AutoSize = ((bool)(resources.GetObject("ultraLabel8.AutoSize")));
			this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel8.BackgroundImage")));
			this.ultraLabel8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel8.Dock")));
			this.ultraLabel8.Enabled = ((bool)(resources.GetObject("ultraLabel8.Enabled")));
			this.errorProvider.SetError(this.ultraLabel8, resources.GetString("ultraLabel8.Error"));
			this.ultraLabel8.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel8.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel8.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel8, ((int)(resources.GetObject("ultraLabel8.IconPadding"))));
			this.ultraLabel8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel8.ImeMode")));
			this.ultraLabel8.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel8.Location")));
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel8.RightToLeft")));
			this.ultraLabel8.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel8.Size")));
			this.ultraLabel8.TabIndex = ((int)(resources.GetObject("ultraLabel8.TabIndex")));
			this.ultraLabel8.Text = resources.GetString("ultraLabel8.Text");
			this.ultraLabel8.Visible = ((bool)(resources.GetObject("ultraLabel8.Visible")));
			// 
			// TimeServer
			// 
			this.TimeServer.AccessibleDescription = resources.GetString("TimeServer.AccessibleDescription");
			this.TimeServer.AccessibleName = resources.GetString("TimeServer.AccessibleName");
			this.TimeServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeServer.Anchor")));
		}
	}
}
