/*
 * Wizard page that tells the user to connect a serial cable. Back and Next are both enabled when
 * it loads, with nothing to select. Next records this page in Globals.LastPage and always leads to
 * "SerialParameters". Back returns to the page captured on Enter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared.Images;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for SerialCableInfo.
	/// </summary>
	public class SerialCableInfo : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.PictureBox infoPictureBox;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// m_LastPage is the Back target taken on Enter. m_NextPage lets Enter recognise a return
		/// from SerialParameters.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		public SerialCableInfo()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialCableInfo));
			this.infoLabel = new System.Windows.Forms.Label();
			this.infoPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Serial Cable Needed";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "The wizard requires that you connect a serial cable to your printer.";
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
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(96, 128);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(392, 52);
			this.infoLabel.TabIndex = 5;
			this.infoLabel.Text = "To configure your network printer, you need to conect your printer to a serial po" +
				"rt on your PC.\nWhen you are finished, click Next to continue.";
			// 
			// infoPictureBox
			// 
			this.infoPictureBox.BackColor = System.Drawing.SystemColors.Control;
			this.infoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("infoPictureBox.Image")));
			this.infoPictureBox.Location = new System.Drawing.Point(36, 124);
			this.infoPictureBox.Name = "infoPictureBox";
			this.infoPictureBox.Size = new System.Drawing.Size(50, 50);
			this.infoPictureBox.TabIndex = 6;
			this.infoPictureBox.TabStop = false;
			// 
			// SerialCableInfo
			// 
			this.Controls.Add(this.infoPictureBox);
			this.Controls.Add(this.infoLabel);
			this.Name = "SerialCableInfo";
			this.Size = new System.Drawing.Size(576, 312);
			this.Load += new System.EventHandler(this.SerialCableInfo_Load);
			this.Enter += new System.EventHandler(this.SerialCableInfo_Enter);
			this.Controls.SetChildIndex(this.infoLabel, 0);
			this.Controls.SetChildIndex(this.infoPictureBox, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void SerialCableInfo_Load(object sender, System.EventArgs e)
		{
			// Replaces the picture that InitializeComponent set from the resources with the image
			// loaded for "SerialCable.png".
			infoPictureBox.Image = Quabedor.Shared.Images.Image.loadFileResourceStream("SerialCable.png");

			// Buttons are set here on Load, not on Enter.
			base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Next | WizardTemplate.WizardButton.Back);
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		protected override string OnWizardNext()
		{
			Globals.LastPage = this.Name;
			
			m_NextPage = "SerialParameters";
			return m_NextPage;
		}

		private void SerialCableInfo_Enter(object sender, System.EventArgs e)
		{
			// If we are revisiting this page then don't reset the last page.
			if (this.Name != Globals.LastPage)
			{
				// Otherwise preserve the last page.
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
					return;
				}
				Globals.LastPage = m_LastPage;
			}
		}
	}
}
