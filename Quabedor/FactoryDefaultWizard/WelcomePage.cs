using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.FactoryDefaultWizard
{
	/// <summary>
	/// First page of the Factory Default Wizard: names the printer and asks whether the
	/// connection-related settings are kept.
	/// </summary>
	public class WelcomePage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label printerLabel;
		private System.Windows.Forms.CheckBox keepCheckBox;
		private System.Windows.Forms.Label label3;

		public WelcomePage()
		{
			InitializeComponent();

			// Load image into watermark
			m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.printerLabel = new System.Windows.Forms.Label();
			this.keepCheckBox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Welcome to the Factory Default Wizard";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(170, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(340, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = "This wizard restores the factory default settings of your printer.";
			// 
			// printerLabel
			// 
			this.printerLabel.Location = new System.Drawing.Point(170, 104);
			this.printerLabel.Name = "printerLabel";
			this.printerLabel.Size = new System.Drawing.Size(340, 40);
			this.printerLabel.TabIndex = 3;
			// 
			// keepCheckBox
			// 
			this.keepCheckBox.Checked = true;
			this.keepCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.keepCheckBox.Location = new System.Drawing.Point(170, 160);
			this.keepCheckBox.Name = "keepCheckBox";
			this.keepCheckBox.Size = new System.Drawing.Size(340, 36);
			this.keepCheckBox.TabIndex = 4;
			this.keepCheckBox.Text = "Keep the connection settings (network and serial communication)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(170, 290);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(340, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "To continue, click Next.";
			// 
			// WelcomePage
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.printerLabel);
			this.Controls.Add(this.keepCheckBox);
			this.Controls.Add(this.label3);
			this.Name = "WelcomePage";
			this.Load += new System.EventHandler(this.WelcomePage_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void WelcomePage_Load(object sender, System.EventArgs e)
		{
			printerLabel.Text = Globals.gobjDevice.Name + " (" + Globals.gobjDevice.Model + ", " + Globals.gobjDevice.Firmware + ")";
			keepCheckBox.Checked = Globals.KeepConnectionRelatedSettings;
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			base.Wizard.SetWizardButtons(WizardButton.Next);
			return true;
		}

		protected override string OnWizardNext()
		{
			Globals.KeepConnectionRelatedSettings = keepCheckBox.Checked;
			// The log on page takes this page as its Back target.
			Globals.LastPage = this.Name;
			return "Login";
		}
	}
}
