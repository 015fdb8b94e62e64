/*
 * Tells the user to attach a serial cable, then always leads on to SerialParameters. Back returns
 * to the page recorded by the Enter handler, which uses the same Globals.LastPage bookkeeping as
 * the other pages.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for SerialCableInfo.
	/// </summary>
	public class SerialCableInfo : InteriorWizardPage
	{
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.PictureBox infoPictureBox;
		private string m_LastPage = "";
		private string m_NextPage = "";
		private System.ComponentModel.IContainer components = null;

		public SerialCableInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.infoLabel.Text = "To configure your network printer, you need to conect your printer to a serial p" +
				"ort on your PC.\nWhen you are finished, click Next to continue.";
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

		private void SerialCableInfo_Load(object sender, System.EventArgs e)
		{
			// Replaces the designer image with the SerialCable.png resource; both buttons are
			// enabled because the page needs no input.
			infoPictureBox.Image = Shared.Images.Image.loadFileResourceStream("SerialCable.png");
			Wizard.SetWizardButtons(WizardButton.Next|WizardButton.Back);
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
			// Skipped when the page is re-entered while Globals.LastPage already names it, which
			// leaves the Back target unchanged.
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
	}
}
