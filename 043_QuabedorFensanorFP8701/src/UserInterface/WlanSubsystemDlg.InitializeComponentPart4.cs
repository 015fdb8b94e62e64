namespace Quabedor.Fensanor.FP8701.UserInterface
{
	using Quabedor.Fingerprint.Core.UserInterface;
	using System.Windows.Forms;

	public partial class WlanSubsystemDlg : SubsystemDlgBase
	{
		#region Initialize Component Part4

		/// <summary>
		///		Por Favor não modifique o conteúdo deste método pelo editor de código.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WlanSubsystemDlg));
			this.rbCertDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCertDefault.Dock")));
			this.rbCertDefault.Enabled = ((bool)(resources.GetObject("rbCertDefault.Enabled")));
			this.errorProvider.SetError(this.rbCertDefault, resources.GetString("rbCertDefault.Error"));
			this.rbCertDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCertDefault.FlatStyle")));
			this.rbCertDefault.Font = ((System.Drawing.Font)(resources.GetObject("rbCertDefault.Font")));
			this.errorProvider.SetIconAlignment(this.rbCertDefault, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbCertDefault.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbCertDefault, ((int)(resources.GetObject("rbCertDefault.IconPadding"))));
			this.rbCertDefault.Image = ((System.Drawing.Image)(resources.GetObject("rbCertDefault.Image")));
			this.rbCertDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCertDefault.ImageAlign")));
			this.rbCertDefault.ImageIndex = ((int)(resources.GetObject("rbCertDefault.ImageIndex")));
			this.rbCertDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCertDefault.ImeMode")));
			this.rbCertDefault.Location = ((System.Drawing.Point)(resources.GetObject("rbCertDefault.Location")));
			this.rbCertDefault.Name = "rbCertDefault";
			this.rbCertDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCertDefault.RightToLeft")));
			this.rbCertDefault.Size = ((System.Drawing.Size)(resources.GetObject("rbCertDefault.Size")));
			this.rbCertDefault.TabIndex = ((int)(resources.GetObject("rbCertDefault.TabIndex")));
			this.rbCertDefault.Text = resources.GetString("rbCertDefault.Text");
			this.rbCertDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCertDefault.TextAlign")));
			this.rbCertDefault.Visible = ((bool)(resources.GetObject("rbCertDefault.Visible")));
			this.rbCertDefault.CheckedChanged += new System.EventHandler(this.rbCertDefault_CheckedChanged);
			// 
			// rbCertCurrent
			// 
			this.rbCertCurrent.AccessibleDescription = resources.GetString("rbCertCurrent.AccessibleDescription");
			this.rbCertCurrent.AccessibleName = resources.GetString("rbCertCurrent.AccessibleName");
			this.rbCertCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCertCurrent.Anchor")));
			this.rbCertCurrent.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCertCurrent.Appearance")));
			this.rbCertCurrent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCertCurrent.BackgroundImage")));
			this.rbCertCurrent.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCertCurrent.CheckAlign")));
			this.rbCertCurrent.Checked = true;
			this.rbCertCurrent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCertCurrent.Dock")));
			this.rbCertCurrent.Enabled = ((bool)(resources.GetObject("rbCertCurrent.Enabled")));
			this.errorProvider.SetError(this.rbCertCurrent, resources.GetString("rbCertCurrent.Error"));
			this.rbCertCurrent.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCertCurrent.FlatStyle")));
			this.rbCertCurrent.Font = ((System.Drawing.Font)(resources.GetObject("rbCertCurrent.Font")));
			this.errorProvider.SetIconAlignment(this.rbCertCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbCertCurrent.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbCertCurrent, ((int)(resources.GetObject("rbCertCurrent.IconPadding"))));
			this.rbCertCurrent.Image = ((System.Drawing.Image)(resources.GetObject("rbCertCurrent.Image")));
			this.rbCertCurrent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCertCurrent.ImageAlign")));
			this.rbCertCurrent.ImageIndex = ((int)(resources.GetObject("rbCertCurrent.ImageIndex")));
			this.rbCertCurrent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCertCurrent.ImeMode")));
			this.rbCertCurrent.Location = ((System.Drawing.Point)(resources.GetObject("rbCertCurrent.Location")));
			this.rbCertCurrent.Name = "rbCertCurrent";
			this.rbCertCurrent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCertCurrent.RightToLeft")));
			this.rbCertCurrent.Size = ((System.Drawing.Size)(resources.GetObject("rbCertCurrent.Size")));
			this.rbCertCurrent.TabIndex = ((int)(resources.GetObject("rbCertCurrent.TabIndex")));
			this.rbCertCurrent.TabStop = true;
			this.rbCertCurrent.Text = resources.GetString("rbCertCurrent.Text");
			this.rbCertCurrent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCertCurrent.TextAlign")));
			this.rbCertCurrent.Visible = ((bool)(resources.GetObject("rbCertCurrent.Visible")));
			this.rbCertCurrent.CheckedChanged += new System.EventHandler(this.rbCertCurrent_CheckedChanged);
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
			// ultraLabel26
			// 
			this.ultraLabel26.AccessibleDescription = resources.GetString("ultraLabel26.AccessibleDescription");
			this.ultraLabel26.AccessibleName = resources.GetString("ultraLabel26.AccessibleName");
			this.ultraLabel26.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel26.Anchor")));
			this.ultraLabel26.AutoSize = ((bool)(resources.GetObject("ultraLabel26.AutoSize")));
			this.ultraLabel26.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel26.BackgroundImage")));
			this.ultraLabel26.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel26.Dock")));
			this.ultraLabel26.Enabled = ((bool)(resources.GetObject("ultraLabel26.Enabled")));
			this.errorProvider.SetError(this.ultraLabel26, resources.GetString("ultraLabel26.Error"));
			this.ultraLabel26.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel26.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel26.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel26, ((int)(resources.GetObject("ultraLabel26.IconPadding"))));
			this.ultraLabel26.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel26.ImeMode")));
			this.ultraLabel26.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel26.Location")));
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel26.RightToLeft")));
			this.ultraLabel26.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel26.Size")));
			this.ultraLabel26.TabIndex = ((int)(resources.GetObject("ultraLabel26.TabIndex")));
			this.ultraLabel26.Text = resources.GetString("ultraLabel26.Text");
			this.ultraLabel26.Visible = ((bool)(resources.GetObject("ultraLabel26.Visible")));
			// 
			// CertificateFactoryDefaultButton
			// 
			this.CertificateFactoryDefaultButton.AccessibleDescription = resources.GetString("CertificateFactoryDefaultButton.AccessibleDescription");
			this.CertificateFactoryDefaultButton.AccessibleName = resources.GetString("CertificateFactoryDefaultButton.AccessibleName");
			this.CertificateFactoryDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CertificateFactoryDefaultButton.Anchor")));
			this.CertificateFactoryDefaultButton.AutoSize = ((bool)(resources.GetObject("CertificateFactoryDefaultButton.AutoSize")));
			this.CertificateFactoryDefaultButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CertificateFactoryDefaultButton.BackgroundImage")));
			this.CertificateFactoryDefaultButton.CausesValidation = false;
			this.CertificateFactoryDefaultButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CertificateFactoryDefaultButton.Dock")));
			this.CertificateFactoryDefaultButton.Enabled = ((bool)(resources.GetObject("CertificateFactoryDefaultButton.Enabled")));
			this.errorProvider.SetError(this.CertificateFactoryDefaultButton, resources.GetString("CertificateFactoryDefaultButton.Error"));
			this.CertificateFactoryDefaultButton.Font = ((System.Drawing.Font)(resources.GetObject("CertificateFactoryDefaultButton.Font")));
			this.errorProvider.SetIconAlignment(this.CertificateFactoryDefaultButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CertificateFactoryDefaultButton.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.CertificateFactoryDefaultButton, ((int)(resources.GetObject("CertificateFactoryDefaultButton.IconPadding"))));
			this.CertificateFactoryDefaultButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CertificateFactoryDefaultButton.ImeMode")));
			this.CertificateFactoryDefaultButton.Location = ((System.Drawing.Point)(resources.GetObject("CertificateFactoryDefaultButton.Location")));
			this.CertificateFactoryDefaultButton.Name = "CertificateFactoryDefaultButton";
			this.CertificateFactoryDefaultButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CertificateFactoryDefaultButton.RightToLeft")));
			this.CertificateFactoryDefaultButton.Size = ((System.Drawing.Size)(resources.GetObject("CertificateFactoryDefaultButton.Size")));
			this.CertificateFactoryDefaultButton.TabIndex = ((int)(resources.GetObject("CertificateFactoryDefaultButton.TabIndex")));
			this.CertificateFactoryDefaultButton.Text = resources.GetString("CertificateFactoryDefaultButton.Text");
			this.CertificateFactoryDefaultButton.Visible = ((bool)(resources.GetObject("CertificateFactoryDefaultButton.Visible")));
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = resources.GetString("openFileDialog1.Filter");
			this.openFileDialog1.Title = resources.GetString("openFileDialog1.Title");
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.AccessibleDescription = resources.GetString("ultraGroupBox1.AccessibleDescription");
			this.ultraGroupBox1.AccessibleName = resources.GetString("ultraGroupBox1.AccessibleName");
			this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraGroupBox1.Anchor")));
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraGroupBox1.BackgroundImage")));
			this.ultraGroupBox1.Controls.Add(this.lblDNSName);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel17);
			this.ultraGroupBox1.Controls.Add(this.lblNetmask);
			this.ultraGroupBox1.Controls.Add(this.lblDefaultRouter);
			this.ultraGroupBox1.Controls.Add(this.lblIPAddress);
			this.ultraGroupBox1.Controls.Add(this.lblIPSelection);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraGroupBox1.Dock")));
			this.ultraGroupBox1.Enabled = ((bool)(resources.GetObject("ultraGroupBox1.Enabled")));
			this.errorProvider.SetError(this.ultraGroupBox1, resources.GetString("ultraGroupBox1.Error"));
			this.ultraGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("ultraGroupBox1.Font")));
			this.errorProvider.SetIconAlignment(this.ultraGroupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraGroupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraGroupBox1, ((int)(resources.GetObject("ultraGroupBox1.IconPadding"))));
			this.ultraGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraGroupBox1.ImeMode")));
			this.ultraGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("ultraGroupBox1.Location")));
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraGroupBox1.RightToLeft")));
			this.ultraGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("ultraGroupBox1.Size")));
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = ((int)(resources.GetObject("ultraGroupBox1.TabIndex")));
			this.ultraGroupBox1.Text = resources.GetString("ultraGroupBox1.Text");
			this.ultraGroupBox1.Visible = ((bool)(resources.GetObject("ultraGroupBox1.Visible")));
			// 
			// lblDNSName
			// 
			this.lblDNSName.AccessibleDescription = resources.GetString("lblDNSName.AccessibleDescription");
			this.lblDNSName.AccessibleName = resources.GetString("lblDNSName.AccessibleName");
			this.lblDNSName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDNSName.Anchor")));
			this.lblDNSName.AutoSize = ((bool)(resources.GetObject("lblDNSName.AutoSize")));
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
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AccessibleDescription = resources.GetString("ultraLabel17.AccessibleDescription");
			this.ultraLabel17.AccessibleName = resources.GetString("ultraLabel17.AccessibleName");
			this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel17.Anchor")));
			this.ultraLabel17.AutoSize = ((bool)(resources.GetObject("ultraLabel17.AutoSize")));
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
			// 
			// lblNetmask
			// 
			this.lblNetmask.AccessibleDescription = resources.GetString("lblNetmask.AccessibleDescription");
			this.lblNetmask.AccessibleName = resources.GetString("lblNetmask.AccessibleName");
			this.lblNetmask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNetmask.Anchor")));
			this.lblNetmask.AutoSize = ((bool)(resources.GetObject("lblNetmask.AutoSize")));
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
			// 
			// lblDefaultRouter
			// 
			this.lblDefaultRouter.AccessibleDescription = resources.GetString("lblDefaultRouter.AccessibleDescription");
			this.lblDefaultRouter.AccessibleName = resources.GetString("lblDefaultRouter.AccessibleName");
			this.lblDefaultRouter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDefaultRouter.Anchor")));
			this.lblDefaultRouter.AutoSize = ((bool)(resources.GetObject("lblDefaultRouter.AutoSize")));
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
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AccessibleDescription = resources.GetString("lblIPAddress.AccessibleDescription");
			this.lblIPAddress.AccessibleName = resources.GetString("lblIPAddress.AccessibleName");
			this.lblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPAddress.Anchor")));
			this.lblIPAddress.AutoSize = ((bool)(resources.GetObject("lblIPAddress.AutoSize")));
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
			// 
			// lblIPSelection
			// 
			this.lblIPSelection.AccessibleDescription = resources.GetString("lblIPSelection.AccessibleDescription");
			this.lblIPSelection.AccessibleName = resources.GetString("lblIPSelection.AccessibleName");
			this.lblIPSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPSelection.Anchor")));
			this.lblIPSelection.AutoSize = ((bool)(resources.GetObject("lblIPSelection.AutoSize")));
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
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AccessibleDescription = resources.GetString("ultraLabel11.AccessibleDescription");
			this.ultraLabel11.AccessibleName = resources.GetString("ultraLabel11.AccessibleName");
			this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel11.Anchor")));
			this.ultraLabel11.AutoSize = ((bool)(resources.GetObject("ultraLabel11.AutoSize")));
			this.ultraLabel11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel11.BackgroundImage")));
			this.ultraLabel11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel11.Dock")));
			this.ultraLabel11.Enabled = ((bool)(resources.GetObject("ultraLabel11.Enabled")));
			this.errorProvider.SetError(this.ultraLabel11, resources.GetString("ultraLabel11.Error"));
			this.ultraLabel11.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel11.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel11.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel11, ((int)(resources.GetObject("ultraLabel11.IconPadding"))));
			this.ultraLabel11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel11.ImeMode")));
			this.ultraLabel11.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel11.Location")));
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel11.RightToLeft")));
			this.ultraLabel11.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel11.Size")));
			this.ultraLabel11.TabIndex = ((int)(resources.GetObject("ultraLabel11.TabIndex")));
			this.ultraLabel11.Text = resources.GetString("ultraLabel11.Text");
			this.ultraLabel11.Visible = ((bool)(resources.GetObject("ultraLabel11.Visible")));
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AccessibleDescription = resources.GetString("ultraLabel12.AccessibleDescription");
			this.ultraLabel12.AccessibleName = resources.GetString("ultraLabel12.AccessibleName");
			this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel12.Anchor")));
			this.ultraLabel12.AutoSize = ((bool)(resources.GetObject("ultraLabel12.AutoSize")));
			this.ultraLabel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel12.BackgroundImage")));
			this.ultraLabel12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel12.Dock")));
			this.ultraLabel12.Enabled = ((bool)(resources.GetObject("ultraLabel12.Enabled")));
			this.errorProvider.SetError(this.ultraLabel12, resources.GetString("ultraLabel12.Error"));
			this.ultraLabel12.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel12.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel12.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel12, ((int)(resources.GetObject("ultraLabel12.IconPadding"))));
			this.ultraLabel12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel12.ImeMode")));
			this.ultraLabel12.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel12.Location")));
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel12.RightToLeft")));
			this.ultraLabel12.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel12.Size")));
			this.ultraLabel12.TabIndex = ((int)(resources.GetObject("ultraLabel12.TabIndex")));
			this.ultraLabel12.Text = resources.GetString("ultraLabel12.Text");
			this.ultraLabel12.Visible = ((bool)(resources.GetObject("ultraLabel12.Visible")));
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AccessibleDescription = resources.GetString("ultraLabel13.AccessibleDescription");
			this.ultraLabel13.AccessibleName = resources.GetString("ultraLabel13.AccessibleName");
			this.ultraLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel13.Anchor")));
			this.ultraLabel13.AutoSize = ((bool)(resources.GetObject("ultraLabel13.AutoSize")));
			this.ultraLabel13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel13.BackgroundImage")));
			this.ultraLabel13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel13.Dock")));
			this.ultraLabel13.Enabled = ((bool)(resources.GetObject("ultraLabel13.Enabled")));
			this.errorProvider.SetError(this.ultraLabel13, resources.GetString("ultraLabel13.Error"));
			this.ultraLabel13.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel13.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel13.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel13, ((int)(resources.GetObject("ultraLabel13.IconPadding"))));
			this.ultraLabel13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel13.ImeMode")));
			this.ultraLabel13.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel13.Location")));
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel13.RightToLeft")));
			this.ultraLabel13.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel13.Size")));
			this.ultraLabel13.TabIndex = ((int)(resources.GetObject("ultraLabel13.TabIndex")));
			this.ultraLabel13.Text = resources.GetString("ultraLabel13.Text");
			this.ultraLabel13.Visible = ((bool)(resources.GetObject("ultraLabel13.Visible")));
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AccessibleDescription = resources.GetString("ultraLabel14.AccessibleDescription");
			this.ultraLabel14.AccessibleName = resources.GetString("ultraLabel14.AccessibleName");
			this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel14.Anchor")));
			this.ultraLabel14.AutoSize = ((bool)(resources.GetObject("ultraLabel14.AutoSize")));
			this.ultraLabel14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel14.BackgroundImage")));
			this.ultraLabel14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel14.Dock")));
			this.ultraLabel14.Enabled = ((bool)(resources.GetObject("ultraLabel14.Enabled")));
			this.errorProvider.SetError(this.ultraLabel14, resources.GetString("ultraLabel14.Error"));
			this.ultraLabel14.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel14.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel14.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel14, ((int)(resources.GetObject("ultraLabel14.IconPadding"))));
			this.ultraLabel14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel14.ImeMode")));
			this.ultraLabel14.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel14.Location")));
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel14.RightToLeft")));
			this.ultraLabel14.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel14.Size")));
			this.ultraLabel14.TabIndex = ((int)(resources.GetObject("ultraLabel14.TabIndex")));
			this.ultraLabel14.Text = resources.GetString("ultraLabel14.Text");
			this.ultraLabel14.Visible = ((bool)(resources.GetObject("ultraLabel14.Visible")));
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.AccessibleDescription = resources.GetString("ultraGroupBox2.AccessibleDescription");
			this.ultraGroupBox2.AccessibleName = resources.GetString("ultraGroupBox2.AccessibleName");
			this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraGroupBox2.Anchor")));
			this.ultraGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraGroupBox2.BackgroundImage")));
			this.ultraGroupBox2.Controls.Add(this.lblSignalStrength);
			this.ultraGroupBox2.Controls.Add(this.picSignalStrengthValue);
			this.ultraGroupBox2.Controls.Add(this.lblAuthenticated);
			this.ultraGroupBox2.Controls.Add(this.lblSpeed);
			this.ultraGroupBox2.Controls.Add(this.lblConnected);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraGroupBox2.Dock")));
			this.ultraGroupBox2.Enabled = ((bool)(resources.GetObject("ultraGroupBox2.Enabled")));
			this.errorProvider.SetError(this.ultraGroupBox2, resources.GetString("ultraGroupBox2.Error"));
			this.ultraGroupBox2.Font = ((System.Drawing.Font)(resources.GetObject("ultraGroupBox2.Font")));
			this.errorProvider.SetIconAlignment(this.ultraGroupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraGroupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraGroupBox2, ((int)(resources.GetObject("ultraGroupBox2.IconPadding"))));
			this.ultraGroupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraGroupBox2.ImeMode")));
			this.ultraGroupBox2.Location = ((System.Drawing.Point)(resources.GetObject("ultraGroupBox2.Location")));
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraGroupBox2.RightToLeft")));
			this.ultraGroupBox2.Size = ((System.Drawing.Size)(resources.GetObject("ultraGroupBox2.Size")));
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = ((int)(resources.GetObject("ultraGroupBox2.TabIndex")));
			this.ultraGroupBox2.Text = resources.GetString("ultraGroupBox2.Text");
			this.ultraGroupBox2.Visible = ((bool)(resources.GetObject("ultraGroupBox2.Visible")));
			// 
			// lblSignalStrength
			// 
			this.lblSignalStrength.AccessibleDescription = resources.GetString("lblSignalStrength.AccessibleDescription");
			this.lblSignalStrength.AccessibleName = resources.GetString("lblSignalStrength.AccessibleName");
			this.lblSignalStrength.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSignalStrength.Anchor")));
			this.lblSignalStrength.AutoSize = ((bool)(resources.GetObject("lblSignalStrength.AutoSize")));
			this.lblSignalStrength.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblSignalStrength.BackgroundImage")));
			this.lblSignalStrength.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSignalStrength.Dock")));
			this.lblSignalStrength.Enabled = ((bool)(resources.GetObject("lblSignalStrength.Enabled")));
			this.errorProvider.SetError(this.lblSignalStrength, resources.GetString("lblSignalStrength.Error"));
			this.lblSignalStrength.Font = ((System.Drawing.Font)(resources.GetObject("lblSignalStrength.Font")));
			this.errorProvider.SetIconAlignment(this.lblSignalStrength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSignalStrength.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSignalStrength, ((int)(resources.GetObject("lblSignalStrength.IconPadding"))));
			this.lblSignalStrength.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSignalStrength.ImeMode")));
			this.lblSignalStrength.Location = ((System.Drawing.Point)(resources.GetObject("lblSignalStrength.Location")));
			this.lblSignalStrength.Name = "lblSignalStrength";
			this.lblSignalStrength.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSignalStrength.RightToLeft")));
			this.lblSignalStrength.Size = ((System.Drawing.Size)(resources.GetObject("lblSignalStrength.Size")));
			this.lblSignalStrength.TabIndex = ((int)(resources.GetObject("lblSignalStrength.TabIndex")));
			this.lblSignalStrength.Text = resources.GetString("lblSignalStrength.Text");
			this.lblSignalStrength.Visible = ((bool)(resources.GetObject("lblSignalStrength.Visible")));
			// 
			// picSignalStrengthValue
			// 
			this.picSignalStrengthValue.AccessibleDescription = resources.GetString("picSignalStrengthValue.AccessibleDescription");
			this.picSignalStrengthValue.AccessibleName = resources.GetString("picSignalStrengthValue.AccessibleName");
			this.picSignalStrengthValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picSignalStrengthValue.Anchor")));
			this.picSignalStrengthValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSignalStrengthValue.BackgroundImage")));
			this.picSignalStrengthValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picSignalStrengthValue.Dock")));
			this.picSignalStrengthValue.Enabled = ((bool)(resources.GetObject("picSignalStrengthValue.Enabled")));
			this.errorProvider.SetError(this.picSignalStrengthValue, resources.GetString("picSignalStrengthValue.Error"));
			this.picSignalStrengthValue.Font = ((System.Drawing.Font)(resources.GetObject("picSignalStrengthValue.Font")));
			this.errorProvider.SetIconAlignment(this.picSignalStrengthValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picSignalStrengthValue.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picSignalStrengthValue, ((int)(resources.GetObject("picSignalStrengthValue.IconPadding"))));
			this.picSignalStrengthValue.Image = ((System.Drawing.Image)(resources.GetObject("picSignalStrengthValue.Image")));
			this.picSignalStrengthValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picSignalStrengthValue.ImeMode")));
			this.picSignalStrengthValue.Location = ((System.Drawing.Point)(resources.GetObject("picSignalStrengthValue.Location")));
			this.picSignalStrengthValue.Name = "picSignalStrengthValue";
			this.picSignalStrengthValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picSignalStrengthValue.RightToLeft")));
			this.picSignalStrengthValue.Size = ((System.Drawing.Size)(resources.GetObject("picSignalStrengthValue.Size")));
			this.picSignalStrengthValue.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picSignalStrengthValue.SizeMode")));
			this.picSignalStrengthValue.TabIndex = ((int)(resources.GetObject("picSignalStrengthValue.TabIndex")));
			this.picSignalStrengthValue.TabStop = false;
			this.picSignalStrengthValue.Text = resources.GetString("picSignalStrengthValue.Text");
			this.picSignalStrengthValue.Visible = ((bool)(resources.GetObject("picSignalStrengthValue.Visible")));
			// 
			// lblAuthenticated
			// 
			this.lblAuthenticated.AccessibleDescription = resources.GetString("lblAuthenticated.AccessibleDescription");
			this.lblAuthenticated.AccessibleName = resources.GetString("lblAuthenticated.AccessibleName");
			this.lblAuthenticated.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAuthenticated.Anchor")));
			this.lblAuthenticated.AutoSize = ((bool)(resources.GetObject("lblAuthenticated.AutoSize")));
			this.lblAuthenticated.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblAuthenticated.BackgroundImage")));
			this.lblAuthenticated.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAuthenticated.Dock")));
			this.lblAuthenticated.Enabled = ((bool)(resources.GetObject("lblAuthenticated.Enabled")));
			this.errorProvider.SetError(this.lblAuthenticated, resources.GetString("lblAuthenticated.Error"));
			this.lblAuthenticated.Font = ((System.Drawing.Font)(resources.GetObject("lblAuthenticated.Font")));
			this.errorProvider.SetIconAlignment(this.lblAuthenticated, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAuthenticated.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblAuthenticated, ((int)(resources.GetObject("lblAuthenticated.IconPadding"))));
			this.lblAuthenticated.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAuthenticated.ImeMode")));
			this.lblAuthenticated.Location = ((System.Drawing.Point)(resources.GetObject("lblAuthenticated.Location")));
			this.lblAuthenticated.Name = "lblAuthenticated";
			this.lblAuthenticated.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAuthenticated.RightToLeft")));
			this.lblAuthenticated.Size = ((System.Drawing.Size)(resources.GetObject("lblAuthenticated.Size")));
			this.lblAuthenticated.TabIndex = ((int)(resources.GetObject("lblAuthenticated.TabIndex")));
			this.lblAuthenticated.Text = resources.GetString("lblAuthenticated.Text");
			this.lblAuthenticated.Visible = ((bool)(resources.GetObject("lblAuthenticated.Visible")));
			// 
			// lblSpeed
			// 
			this.lblSpeed.AccessibleDescription = resources.GetString("lblSpeed.AccessibleDescription");
			this.lblSpeed.AccessibleName = resources.GetString("lblSpeed.AccessibleName");
			this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpeed.Anchor")));
			this.lblSpeed.AutoSize = ((bool)(resources.GetObject("lblSpeed.AutoSize")));
			this.lblSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblSpeed.BackgroundImage")));
			this.lblSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpeed.Dock")));
			this.lblSpeed.Enabled = ((bool)(resources.GetObject("lblSpeed.Enabled")));
			this.errorProvider.SetError(this.lblSpeed, resources.GetString("lblSpeed.Error"));
			this.lblSpeed.Font = ((System.Drawing.Font)(resources.GetObject("lblSpeed.Font")));
			this.errorProvider.SetIconAlignment(this.lblSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSpeed.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSpeed, ((int)(resources.GetObject("lblSpeed.IconPadding"))));
			this.lblSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpeed.ImeMode")));
			this.lblSpeed.Location = ((System.Drawing.Point)(resources.GetObject("lblSpeed.Location")));
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpeed.RightToLeft")));
			this.lblSpeed.Size = ((System.Drawing.Size)(resources.GetObject("lblSpeed.Size")));
			this.lblSpeed.TabIndex = ((int)(resources.GetObject("lblSpeed.TabIndex")));
			this.lblSpeed.Text = resources.GetString("lblSpeed.Text");
			this.lblSpeed.Visible = ((bool)(resources.GetObject("lblSpeed.Visible")));
			// 
			// lblConnected
			// 
			this.lblConnected.AccessibleDescription = resources.GetString("lblConnected.AccessibleDescription");
			this.lblConnected.AccessibleName = resources.GetString("lblConnected.AccessibleName");
			this.lblConnected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConnected.Anchor")));
			this.lblConnected.AutoSize = ((bool)(resources.GetObject("lblConnected.AutoSize")));
			this.lblConnected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblConnected.BackgroundImage")));
			this.lblConnected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConnected.Dock")));
			this.lblConnected.Enabled = ((bool)(resources.GetObject("lblConnected.Enabled")));
			this.errorProvider.SetError(this.lblConnected, resources.GetString("lblConnected.Error"));
			this.lblConnected.Font = ((System.Drawing.Font)(resources.GetObject("lblConnected.Font")));
			this.errorProvider.SetIconAlignment(this.lblConnected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblConnected.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblConnected, ((int)(resources.GetObject("lblConnected.IconPadding"))));
			this.lblConnected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConnected.ImeMode")));
			this.lblConnected.Location = ((System.Drawing.Point)(resources.GetObject("lblConnected.Location")));
			this.lblConnected.Name = "lblConnected";
			this.lblConnected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConnected.RightToLeft")));
			this.lblConnected.Size = ((System.Drawing.Size)(resources.GetObject("lblConnected.Size")));
			this.lblConnected.TabIndex = ((int)(resources.GetObject("lblConnected.TabIndex")));
			this.lblConnected.Text = resources.GetString("lblConnected.Text");
			this.lblConnected.Visible = ((bool)(resources.GetObject("lblConnected.Visible")));
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AccessibleDescription = resources.GetString("ultraLabel4.AccessibleDescription");
			this.ultraLabel4.AccessibleName = resources.GetString("ultraLabel4.AccessibleName");
			this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel4.Anchor")));
			this.ultraLabel4.AutoSize = ((bool)(resources.GetObject("ultraLabel4.AutoSize")));
			this.ultraLabel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel4.BackgroundImage")));
			this.ultraLabel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel4.Dock")));
			this.ultraLabel4.Enabled = ((bool)(resources.GetObject("ultraLabel4.Enabled")));
			this.errorProvider.SetError(this.ultraLabel4, resources.GetString("ultraLabel4.Error"));
			this.ultraLabel4.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel4.Font")));
			this.errorProvider.SetIconAlignment(this.ultraLabel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel4, ((int)(resources.GetObject("ultraLabel4.IconPadding"))));
			this.ultraLabel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel4.ImeMode")));
		}
		#endregion
	}
}
