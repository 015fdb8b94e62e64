//***********************************************************************
// Description:
//				A wizard page with a white header band at the top holding
//				a title, a subtitle and a picture.
//***********************************************************************
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.WizardTemplate
{
	/// <summary>
	/// Wizard page for the steps between the first and the last page. The header controls are
	/// direct children of the page, so a derived page may reorder them with Controls.SetChildIndex.
	/// </summary>
	public class InteriorWizardPage : WizardPage
	{
		protected System.Windows.Forms.Label m_titleLabel;
		protected System.Windows.Forms.Label m_subtitleLabel;
		protected System.Windows.Forms.Panel m_headerPanel;
		protected System.Windows.Forms.PictureBox m_headerPicture;
		protected System.Windows.Forms.Label m_headerSeparator;

		public InteriorWizardPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_titleLabel = new System.Windows.Forms.Label();
			this.m_subtitleLabel = new System.Windows.Forms.Label();
			this.m_headerPanel = new System.Windows.Forms.Panel();
			this.m_headerPicture = new System.Windows.Forms.PictureBox();
			this.m_headerSeparator = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.BackColor = System.Drawing.Color.White;
			this.m_titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_titleLabel.Location = new System.Drawing.Point(20, 10);
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(440, 16);
			this.m_titleLabel.TabIndex = 0;
			this.m_titleLabel.Text = "Title";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.BackColor = System.Drawing.Color.White;
			this.m_subtitleLabel.Location = new System.Drawing.Point(40, 26);
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(420, 28);
			this.m_subtitleLabel.TabIndex = 1;
			this.m_subtitleLabel.Text = "Subtitle";
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.BackColor = System.Drawing.Color.White;
			this.m_headerPicture.Location = new System.Drawing.Point(470, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			this.m_headerPicture.Size = new System.Drawing.Size(48, 48);
			this.m_headerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_headerPicture.TabIndex = 2;
			this.m_headerPicture.TabStop = false;
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_headerSeparator.Location = new System.Drawing.Point(0, 58);
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(527, 2);
			this.m_headerSeparator.TabIndex = 3;
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.BackColor = System.Drawing.Color.White;
			this.m_headerPanel.Location = new System.Drawing.Point(0, 0);
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(527, 58);
			this.m_headerPanel.TabIndex = 4;
			// 
			// InteriorWizardPage
			// 
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_subtitleLabel);
			this.Controls.Add(this.m_headerPicture);
			this.Controls.Add(this.m_headerSeparator);
			this.Controls.Add(this.m_headerPanel);
			this.Name = "InteriorWizardPage";
			this.Size = new System.Drawing.Size(527, 320);
			this.ResumeLayout(false);
		}
	}
}
