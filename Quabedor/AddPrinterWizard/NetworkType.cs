/*
 * Wizard page that asks whether the printer is already on the network or needs its first network
 * setup. For a connected printer, Next opens the FindPrinters dialog and moves to the finish page
 * only when the dialog reports success. Otherwise it sets a serial connection and goes to the
 * serial cable page. Like the other pages, it writes its Name to Globals.LastPage when moving
 * forward and reads that value on Enter to learn its Back target.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard {
	/// <summary>
	/// Summary description for NetworkType.
	/// </summary>
	public class NetworkType : InteriorWizardPage
	{
	    private System.Windows.Forms.RadioButton initialRadioButton;
		private System.Windows.Forms.RadioButton connectedRadioButton;
		private System.Windows.Forms.PictureBox initialPictureBox;
		private System.Windows.Forms.PictureBox networkPictureBox;
		private string m_LastPage = "";
		private string m_NextPage = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public NetworkType()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkType));
			this.initialRadioButton = new System.Windows.Forms.RadioButton();
			this.initialPictureBox = new System.Windows.Forms.PictureBox();
			this.networkPictureBox = new System.Windows.Forms.PictureBox();
			this.connectedRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Network Status";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select your printer\'s network status.";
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
			// initialRadioButton
			// 
			this.initialRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.initialRadioButton.Location = new System.Drawing.Point(92, 160);
			this.initialRadioButton.Name = "initialRadioButton";
			this.initialRadioButton.Size = new System.Drawing.Size(416, 60);
			this.initialRadioButton.TabIndex = 5;
			this.initialRadioButton.Text = "Initial Network Connection\n      Your printer is not configured for the network.";
			this.initialRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// initialPictureBox
			// 
			this.initialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.initialPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("initialPictureBox.Image")));
			this.initialPictureBox.Location = new System.Drawing.Point(28, 156);
			this.initialPictureBox.Name = "initialPictureBox";
			this.initialPictureBox.Size = new System.Drawing.Size(48, 48);
			this.initialPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.initialPictureBox.TabIndex = 13;
			this.initialPictureBox.TabStop = false;
			// 
			// networkPictureBox
			// 
			this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.networkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.Image")));
			this.networkPictureBox.Location = new System.Drawing.Point(28, 88);
			this.networkPictureBox.Name = "networkPictureBox";
			this.networkPictureBox.Size = new System.Drawing.Size(48, 48);
			this.networkPictureBox.TabIndex = 14;
			this.networkPictureBox.TabStop = false;
			// 
			// connectedRadioButton
			// 
			this.connectedRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.connectedRadioButton.Location = new System.Drawing.Point(92, 92);
			this.connectedRadioButton.Name = "connectedRadioButton";
			this.connectedRadioButton.Size = new System.Drawing.Size(416, 60);
			this.connectedRadioButton.TabIndex = 15;
			this.connectedRadioButton.Text = "Current Network Connection\n    Your printer is already available on the network.\n";
			this.connectedRadioButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// NetworkType
			// 
			this.Controls.Add(this.connectedRadioButton);
			this.Controls.Add(this.networkPictureBox);
			this.Controls.Add(this.initialPictureBox);
			this.Controls.Add(this.initialRadioButton);
			this.Name = "NetworkType";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.NetworkType_Load);
			this.Enter += new System.EventHandler(this.NetworkType_Enter);
			this.Controls.SetChildIndex(this.initialRadioButton, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.initialPictureBox, 0);
			this.Controls.SetChildIndex(this.networkPictureBox, 0);
			this.Controls.SetChildIndex(this.connectedRadioButton, 0);
			this.ResumeLayout(false);
		}
		#endregion
		
		private void NetworkType_Load(object sender, System.EventArgs e)
		{
			Shared.Images.MultiIcon mi = new Shared.Images.MultiIcon("NetworkWiz");
			Icon ic = mi.buildIcon(2);
			networkPictureBox.Image = ic.ToBitmap();
			mi = new Shared.Images.MultiIcon("Serial");
			ic = mi.buildIcon(2);
			initialPictureBox.Image = ic.ToBitmap();
			// Selects the already-connected option each time the page loads.
			connectedRadioButton.Checked = true;
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

		protected override string OnWizardNext() 
		{
			// Set before leaving, so the next page's Enter handler records this page as its Back
			// target.
			Globals.LastPage = this.Name;
			if(connectedRadioButton.Checked)
			{
				FindPrinters fp = new FindPrinters();
				fp.ShowDialog();
			
				// The dialog signals success by setting its Tag to the string "1"; any other Tag,
				// including null, keeps the wizard on this page.
				if((string)fp.Tag == "1")
				{
					m_NextPage = "FinishedPage";
				}
				else
				{
					m_NextPage = "NetworkType";
				}
				fp.Close();
				fp.Dispose();
			}
			else
			{
				// Only this branch sets the connection type; the connected branch leaves
				// Globals.ConnectionType as it was.
				Globals.ConnectionType = Quabedor.Shared.CommType.Serial;
			    m_NextPage = "SerialCableInfo";  	
			}
			return m_NextPage;	
		}

		protected override string OnWizardBack() 
		{
			return m_LastPage;
		}

		private void NetworkType_Enter(object sender, System.EventArgs e)
		{
			// When entered from a page other than the one it last moved to, that page becomes the
			// Back target; when returning from that page, Globals.LastPage is reset to this page's
			// own Back target.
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
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

	}
}
