using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.EthernetWizard
{
	/// <summary>
	/// Ethernet wizard window; holds all pages: WelcomePage, IPv6Settings, Download and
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
																		  new IPv6Settings(),
																		  new Download(),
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
			this.Text = "Ethernet Wizard";
			this.ResumeLayout(false);
		}
	}
}
