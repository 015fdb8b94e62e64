/*
 * Wizard page that takes a wireless network name and lets the device's ValidateSSID decide, on
 * every edit and on activation, whether Next or only Back is enabled. On Next it stores the
 * trimmed name in the shared Globals and routes to "Authentication". Globals.LastPage passes the
 * predecessor's name between pages so Back can return correctly.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Resources;
	using Quabedor.WizardTemplate;

	public class SSID : InteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox ssidTextBox;
		private System.Windows.Forms.RadioButton auth_noneRadioButton;
		private System.ComponentModel.IContainer components = null;
		private string m_LastPage = "";
		private string m_NextPage = "";

		public SSID()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(SSID));
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ssidTextBox = new System.Windows.Forms.TextBox();
			this.auth_noneRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = ((string)(resources.GetObject("m_titleLabel.Text")));
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_subtitleLabel.Size")));
			this.m_subtitleLabel.Text = ((string)(resources.GetObject("m_subtitleLabel.Text")));
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = ((System.Drawing.Size)(resources.GetObject("m_headerPanel.Size")));
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = ((System.Drawing.Point)(resources.GetObject("m_headerPicture.Location")));
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = ((System.Drawing.Size)(resources.GetObject("m_headerSeparator.Size")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = ((string)(resources.GetObject("label1.Text")));
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ssidTextBox
			// 
			this.ssidTextBox.AccessibleDescription = ((string)(resources.GetObject("ssidTextBox.AccessibleDescription")));
			this.ssidTextBox.AccessibleName = ((string)(resources.GetObject("ssidTextBox.AccessibleName")));
			this.ssidTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ssidTextBox.Anchor")));
			this.ssidTextBox.AutoSize = ((bool)(resources.GetObject("ssidTextBox.AutoSize")));
			this.ssidTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ssidTextBox.BackgroundImage")));
			this.ssidTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ssidTextBox.Dock")));
			this.ssidTextBox.Enabled = ((bool)(resources.GetObject("ssidTextBox.Enabled")));
			this.ssidTextBox.Font = ((System.Drawing.Font)(resources.GetObject("ssidTextBox.Font")));
			this.ssidTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ssidTextBox.ImeMode")));
			this.ssidTextBox.Location = ((System.Drawing.Point)(resources.GetObject("ssidTextBox.Location")));
			this.ssidTextBox.MaxLength = ((int)(resources.GetObject("ssidTextBox.MaxLength")));
			this.ssidTextBox.Multiline = ((bool)(resources.GetObject("ssidTextBox.Multiline")));
			this.ssidTextBox.Name = "ssidTextBox";
			this.ssidTextBox.PasswordChar = ((char)(resources.GetObject("ssidTextBox.PasswordChar")));
			this.ssidTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ssidTextBox.RightToLeft")));
			this.ssidTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ssidTextBox.ScrollBars")));
			this.ssidTextBox.Size = ((System.Drawing.Size)(resources.GetObject("ssidTextBox.Size")));
			this.ssidTextBox.TabIndex = ((int)(resources.GetObject("ssidTextBox.TabIndex")));
			this.ssidTextBox.Text = ((string)(resources.GetObject("ssidTextBox.Text")));
			this.ssidTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ssidTextBox.TextAlign")));
			this.ssidTextBox.Visible = ((bool)(resources.GetObject("ssidTextBox.Visible")));
			this.ssidTextBox.WordWrap = ((bool)(resources.GetObject("ssidTextBox.WordWrap")));
			this.ssidTextBox.TextChanged += new System.EventHandler(this.ButtonStatus);
			// 
			// auth_noneRadioButton
			// 
			this.auth_noneRadioButton.AccessibleDescription = ((string)(resources.GetObject("auth_noneRadioButton.AccessibleDescription")));
			this.auth_noneRadioButton.AccessibleName = ((string)(resources.GetObject("auth_noneRadioButton.AccessibleName")));
			this.auth_noneRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("auth_noneRadioButton.Anchor")));
			this.auth_noneRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("auth_noneRadioButton.Appearance")));
			this.auth_noneRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("auth_noneRadioButton.BackgroundImage")));
			this.auth_noneRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("auth_noneRadioButton.CheckAlign")));
			this.auth_noneRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("auth_noneRadioButton.Dock")));
			this.auth_noneRadioButton.Enabled = ((bool)(resources.GetObject("auth_noneRadioButton.Enabled")));
			this.auth_noneRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("auth_noneRadioButton.FlatStyle")));
			this.auth_noneRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("auth_noneRadioButton.Font")));
			this.auth_noneRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("auth_noneRadioButton.Image")));
			this.auth_noneRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("auth_noneRadioButton.ImageAlign")));
			this.auth_noneRadioButton.ImageIndex = ((int)(resources.GetObject("auth_noneRadioButton.ImageIndex")));
			this.auth_noneRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("auth_noneRadioButton.ImeMode")));
			this.auth_noneRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("auth_noneRadioButton.Location")));
			this.auth_noneRadioButton.Name = "auth_noneRadioButton";
			this.auth_noneRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("auth_noneRadioButton.RightToLeft")));
			this.auth_noneRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("auth_noneRadioButton.Size")));
			this.auth_noneRadioButton.TabIndex = ((int)(resources.GetObject("auth_noneRadioButton.TabIndex")));
			this.auth_noneRadioButton.Text = ((string)(resources.GetObject("auth_noneRadioButton.Text")));
			this.auth_noneRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("auth_noneRadioButton.TextAlign")));
			this.auth_noneRadioButton.Visible = ((bool)(resources.GetObject("auth_noneRadioButton.Visible")));
			// 
			// SSID
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ssidTextBox);
			this.Controls.Add(this.label1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SSID";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.SSID_Load);
			this.Enter += new System.EventHandler(this.SSID_Enter);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.ssidTextBox, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.ResumeLayout(false);

		}
		#endregion

		protected override string OnWizardNext()
		{
			// Set before leaving so the next page's Enter handler sees this page as its
			// predecessor.
			Globals.LastPage = this.Name;
			Globals.SSID = ssidTextBox.Text.Trim();

			m_NextPage = "Authentication";

			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		protected override bool OnSetActive() 
		{
			if (!base.OnSetActive())
				return false;

			ButtonStatus(this, null);

			return true;
		}

		private void SSID_Load(object sender, System.EventArgs e)
		{
			ssidTextBox.Text = Globals.SSID;
		}

		private void SSID_Enter(object sender, System.EventArgs e)
		{
			// A predecessor other than this page's Next target becomes the Back target, for
			// example "Welcome". Returning from "Authentication" instead restores Globals.LastPage
			// to that remembered page.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}		
		}

		private void ButtonStatus(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception counts as invalid, leaving only Back enabled.
				Globals.gobjDevice.ValidateSSID(ssidTextBox.Text);
				Wizard.SetWizardButtons(WizardButton.Next);
			}
			catch(Exception)
			{
				Wizard.SetWizardButtons(WizardButton.Back);
			}
		}
	}
}
