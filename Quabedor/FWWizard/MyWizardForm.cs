using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Firmware Update Wizard window; holds all pages. The pages move by Name: WelcomePage,
	/// Login, FirmwareFile, Download and FinishedPage.
	/// </summary>
	public class MyWizardForm : WizardForm
	{
		public MyWizardForm()
		{
			InitializeComponent();

			// Add pages to this window here
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  new WelcomePage(),
																		  new Login(),
																		  new FirmwareFile(),
																		  new Download(),
																		  new FinishedPage()
																	  });
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// m_helpButton
			// 
			this.m_helpButton.Visible = true;
			// 
			// MyWizardForm
			// 
			this.ControlBox = false;
			this.Name = "MyWizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Firmware Update Wizard";
			this.Load += new System.EventHandler(this.MyWizardForm_Load);
			this.ResumeLayout(false);
		}

		private void MyWizardForm_Load(object sender, System.EventArgs e)
		{
			// Every run starts from the first page, so the choices of an earlier run are cleared.
			Globals.LastPage = "";
			Globals.selectedTask = Globals.FIRMWARE;
		}
	}
}
