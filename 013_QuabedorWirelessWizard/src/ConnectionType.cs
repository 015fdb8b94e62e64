/*
 * Wizard page offering a wireless network or a serial connection for the printer's future use;
 * Next always leads to FinishedPage. On entry it settles the Back target through the shared
 * Globals.LastPage, in the same way as the certificate page, and sets the wizard buttons.
 */
namespace Quabedor.WirelessWizard
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Security;
	using System.Security.Permissions;
	public class ConnectionType : Quabedor.WizardTemplate.InteriorWizardPage {

		#region Windows Controls
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton authenticationRadioButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Back target, captured in ConnectionType_Enter when the page is reached going forward
		/// from another page.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";
		#endregion

		#region Construction, Destruction
		public ConnectionType() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Window Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConnectionType));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.authenticationRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Connection Type";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select connection type for this printer in the future.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(144, 132);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(336, 20);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.Text = "Use Serial Connection";
			// 
			// authenticationRadioButton
			// 
			this.authenticationRadioButton.Location = new System.Drawing.Point(144, 108);
			this.authenticationRadioButton.Name = "authenticationRadioButton";
			this.authenticationRadioButton.Size = new System.Drawing.Size(336, 20);
			this.authenticationRadioButton.TabIndex = 0;
			this.authenticationRadioButton.Text = "Use Wireless Network Connection";
			// 
			// ConnectionType
			// 
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.authenticationRadioButton);
			this.Name = "ConnectionType";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.ConnectionType_Load);
			this.Enter += new System.EventHandler(this.ConnectionType_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.authenticationRadioButton, 0);
			this.Controls.SetChildIndex(this.radioButton1, 0);
			this.ResumeLayout(false);

		}
		#endregion

		protected override string OnWizardNext() {
			// Storing this page's name in Globals.LastPage lets the next page's Enter handler
			// record where its Back should lead.
			Globals.LastPage = Name;
			m_NextPage = "FinishedPage";
			return m_NextPage;
		}

		protected override string OnWizardBack() {
			return m_LastPage;
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void ConnectionType_Load(object sender, System.EventArgs e)
		{
		
		}

		private void ConnectionType_Enter(object sender, System.EventArgs e) {
			// If Globals.LastPage equals FinishedPage, the user came back from there, so
			// Globals.LastPage is restored to the stored Back target instead of overwriting it.
			if (this.Name != Globals.LastPage) {
				if (Globals.LastPage != m_NextPage) {
					m_LastPage = Globals.LastPage;
				}
				else {
					Globals.LastPage = m_LastPage;
				}
			}
			// The buttons are set to WizardButton.Both on every entry, after the Back target is
			// settled.
			Wizard.SetWizardButtons(WizardTemplate.WizardButton.Both);
		}
	}
}
