using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.FactoryDefaultWizard
{
	/// <summary>
	/// Last page of the Factory Default Wizard.
	/// </summary>
	public class FinishedPage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;

		public FinishedPage()
		{
			InitializeComponent();

			// Load image into watermark
			m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Completing the Factory Default Wizard";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(170, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(340, 60);
			this.label1.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(170, 290);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(340, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "To close this wizard, click Finish.";
			// 
			// FinishedPage
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Name = "FinishedPage";
			this.Enter += new System.EventHandler(this.FinishedPage_Enter);
			this.ResumeLayout(false);
		}
		#endregion

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			base.Wizard.SetWizardButtons(WizardButton.Finish);
			return true;
		}

		private void FinishedPage_Enter(object sender, System.EventArgs e)
		{
			label1.Text = Globals.gobjDevice.Name + " has been restored to its factory default settings" + (Globals.KeepConnectionRelatedSettings ? ", keeping its connection settings." : ".");
		}
	}
}
