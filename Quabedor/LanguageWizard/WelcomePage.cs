using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.LanguageWizard
{
	/// <summary>
	/// First page of the Language Wizard: names the printer and its current command language.
	/// </summary>
	public class WelcomePage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label printerLabel;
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
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Welcome to the Language Wizard";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(170, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(340, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = "This wizard helps you change the command language of your printer.";
			// 
			// printerLabel
			// 
			this.printerLabel.Location = new System.Drawing.Point(170, 110);
			this.printerLabel.Name = "printerLabel";
			this.printerLabel.Size = new System.Drawing.Size(340, 60);
			this.printerLabel.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(170, 290);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(340, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "To continue, click Next.";
			// 
			// WelcomePage
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.printerLabel);
			this.Controls.Add(this.label3);
			this.Name = "WelcomePage";
			this.Load += new System.EventHandler(this.WelcomePage_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void WelcomePage_Load(object sender, System.EventArgs e)
		{
			printerLabel.Text = Globals.gobjDevice.Name + " (" + Globals.gobjDevice.Model + ")\r\n" +
				"Current command language: " + Globals.gobjDevice.CurrentLanguage;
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
			// The log on page takes this page as its Back target.
			Globals.LastPage = this.Name;
			return "Login";
		}
	}
}
