//***********************************************************************
// Description:
//				A wizard page for the first and the last step: a watermark
//				picture down the left side and a large title.
//***********************************************************************
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.WizardTemplate
{
	/// <summary>
	/// Welcome or completion page of a wizard. The controls are direct children of the page, so a
	/// derived page may reorder them with Controls.SetChildIndex.
	/// </summary>
	public class ExteriorWizardPage : WizardPage
	{
		protected System.Windows.Forms.Label m_titleLabel;
		protected System.Windows.Forms.PictureBox m_watermarkPicture;

		public ExteriorWizardPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_titleLabel = new System.Windows.Forms.Label();
			this.m_watermarkPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
			this.m_titleLabel.Location = new System.Drawing.Point(170, 13);
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(340, 39);
			this.m_titleLabel.TabIndex = 0;
			this.m_titleLabel.Text = "Title";
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_watermarkPicture.Location = new System.Drawing.Point(0, 0);
			this.m_watermarkPicture.Name = "m_watermarkPicture";
			this.m_watermarkPicture.Size = new System.Drawing.Size(164, 320);
			this.m_watermarkPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_watermarkPicture.TabIndex = 1;
			this.m_watermarkPicture.TabStop = false;
			// 
			// ExteriorWizardPage
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_watermarkPicture);
			this.Name = "ExteriorWizardPage";
			this.Size = new System.Drawing.Size(527, 320);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
