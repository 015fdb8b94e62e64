/*
 * A wizard page offering a serial or a wireless connection for the printer's future use. Next
 * records this page in Globals.LastPage and always returns "FinishedPage", whichever option is
 * checked. Back returns the predecessor captured on entry.
 */
using System;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class ConnectionType : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private string m_LastPage="";
		private string m_NextPage="";
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton authenticationRadioButton;


		public ConnectionType()
		{
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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



		protected override string OnWizardNext()
		{

			Globals.LastPage = this.Name;
			m_NextPage = "FinishedPage";
			return m_NextPage;
			
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void ConnectionType_Load(object sender,System.EventArgs e)
		{

		}

		private void ConnectionType_Enter(object sender, System.EventArgs e) 
		{


			// A Globals.LastPage value other than this page and m_NextPage becomes the Back
			// target. A value equal to m_NextPage ("FinishedPage") means a return from that page,
			// so Globals.LastPage is restored to the saved predecessor.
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
			
			
			// Back is offered on this page.
			this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Cancel);

		}
	}
}
