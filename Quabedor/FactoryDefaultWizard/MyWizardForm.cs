using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.FactoryDefaultWizard
{
	/// <summary>
	/// Factory Default Wizard window; holds all pages: WelcomePage, Login, Restore and
	/// FinishedPage.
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
																		  new Restore(),
																		  new FinishedPage()
																	  });
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MyWizardForm
			// 
			this.ControlBox = false;
			this.Name = "MyWizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Factory Default Wizard";
			this.ResumeLayout(false);
		}
	}
}
