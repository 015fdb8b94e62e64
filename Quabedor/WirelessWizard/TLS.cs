/*
 * Keeps two server common names and a certificate-validation flag in sync between this page's
 * controls and the shared Globals. On entry it reloads the controls and works out which page came
 * before it. On Next it writes the values back and picks the next page from the checkbox; Back
 * returns the remembered predecessor.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Drawing;
	using Quabedor.WizardTemplate;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Wizard page for entering the TLS parameters.
	/// </summary>
	public class TLS : InteriorWizardPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtServerName2;
		private System.Windows.Forms.Label lblServerName2;
		private System.Windows.Forms.TextBox txtServerName1;
		private System.Windows.Forms.Label lblServerName1;
		private System.Windows.Forms.CheckBox validateCheckBox;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Page returned by Back, captured in TLS_Enter.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page chosen by the last Next, used in TLS_Enter to recognise a return via Back.
		/// </summary>
		private string m_NextPage = "";

		public TLS()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TLS));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txtServerName2 = new System.Windows.Forms.TextBox();
			this.lblServerName2 = new System.Windows.Forms.Label();
			this.txtServerName1 = new System.Windows.Forms.TextBox();
			this.lblServerName1 = new System.Windows.Forms.Label();
			this.validateCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Setup TLS";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the TLS parameters.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// txtServerName2
			// 
			this.txtServerName2.Location = new System.Drawing.Point(213, 162);
			this.txtServerName2.Name = "txtServerName2";
			this.txtServerName2.Size = new System.Drawing.Size(144, 20);
			this.txtServerName2.TabIndex = 31;
			// 
			// lblServerName2
			// 
			this.lblServerName2.Location = new System.Drawing.Point(77, 166);
			this.lblServerName2.Name = "lblServerName2";
			this.lblServerName2.Size = new System.Drawing.Size(136, 16);
			this.lblServerName2.TabIndex = 37;
			this.lblServerName2.Text = "Server Common Name 2:";
			this.lblServerName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtServerName1
			// 
			this.txtServerName1.Location = new System.Drawing.Point(213, 132);
			this.txtServerName1.Name = "txtServerName1";
			this.txtServerName1.Size = new System.Drawing.Size(144, 20);
			this.txtServerName1.TabIndex = 30;
			// 
			// lblServerName1
			// 
			this.lblServerName1.Location = new System.Drawing.Point(77, 136);
			this.lblServerName1.Name = "lblServerName1";
			this.lblServerName1.Size = new System.Drawing.Size(136, 16);
			this.lblServerName1.TabIndex = 36;
			this.lblServerName1.Text = "Server Common Name 1:";
			this.lblServerName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// validateCheckBox
			// 
			this.validateCheckBox.Location = new System.Drawing.Point(213, 197);
			this.validateCheckBox.Name = "validateCheckBox";
			this.validateCheckBox.Size = new System.Drawing.Size(248, 20);
			this.validateCheckBox.TabIndex = 38;
			this.validateCheckBox.Text = "Validate server certificate";
			// 
			// TLS
			// 
			this.Controls.Add(this.validateCheckBox);
			this.Controls.Add(this.txtServerName2);
			this.Controls.Add(this.lblServerName2);
			this.Controls.Add(this.txtServerName1);
			this.Controls.Add(this.lblServerName1);
			this.Name = "TLS";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.TLS_Load);
			this.Enter += new System.EventHandler(this.TLS_Enter);

			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.lblServerName1, 0);
			this.Controls.SetChildIndex(this.txtServerName1, 0);
			this.Controls.SetChildIndex(this.lblServerName2, 0);
			this.Controls.SetChildIndex(this.txtServerName2, 0);
			this.Controls.SetChildIndex(this.validateCheckBox, 0);

			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void TLS_Load(object sender, System.EventArgs e)
		{
		}

		protected override string OnWizardNext(){
			Globals.ServerCommonName1 = txtServerName1.Text.Trim();
			Globals.ServerCommonName2 = txtServerName2.Text.Trim();
			Globals.ValidateServerCertificate = validateCheckBox.Checked;
			// Lets the next page's Enter handler learn that it came from here.
			Globals.LastPage = this.Name;
			if (validateCheckBox.Checked) {
				m_NextPage = "Certificate";
			}
			else {
				m_NextPage = "ClientCertificateKey";
				}
			return m_NextPage;
		}

		protected override string OnWizardBack(){
			return m_LastPage;
		}

		private void TLS_Enter(object sender, System.EventArgs e)
		{
			if (this.Name != Globals.LastPage) {
				// If the previous page is the one Next went to, the user came back via Back. In
				// that case m_LastPage is kept and restored into Globals. Example: from "X", then
				// Next to "Certificate", then Back leaves m_LastPage as "X".
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				}
				else {
					Globals.LastPage = m_LastPage;
				}
			}
			txtServerName1.Text = Globals.ServerCommonName1;
			txtServerName2.Text = Globals.ServerCommonName2;
			validateCheckBox.Checked = Globals.ValidateServerCertificate;
			Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back | 
				Quabedor.WizardTemplate.WizardButton.Next);
		}
	}
}
