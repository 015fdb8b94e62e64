/*
 * Builds the wizard window by adding its eleven pages as controls of the inherited wizard form,
 * and on load sets the window title from the application's localized string table. The pages
 * choose where to go by returning page names; for example, SSID returns "Security".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;
using Jx = Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.WizardTemplate;
using Quabedor.WirelessWizard;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for MyWizardForm.
	/// </summary>
	public class MyWizardForm : Quabedor.WizardTemplate.WizardForm
	{
		public MyWizardForm()
		{
			// InitializeComponent applies the inherited buttons' resources and hooks the Load and
			// Next handlers before the page controls are added.
			InitializeComponent();

			// add pages
			Controls.AddRange(new System.Windows.Forms.Control[] 
				{ 
                    new WelcomePage(),
					new IPv4Settings(),
                    new IPv6Settings(),
                    new SSID(),
                    new Security(),
                    new CACertificate(),
                    new ClientCertificate(),
                    new ClientKey(),
                    new PAC(),
                    new Download(),
                    new FinishedPage()
                }
			);
			


		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyWizardForm));
            this.SuspendLayout();
            // 
            // m_backButton
            // 
            resources.ApplyResources(this.m_backButton, "m_backButton");
            // 
            // m_nextButton
            // 
            resources.ApplyResources(this.m_nextButton, "m_nextButton");
            this.m_nextButton.Click += new System.EventHandler(this.m_nextButton_Click);
            // 
            // m_cancelButton
            // 
            resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
            // 
            // m_finishButton
            // 
            resources.ApplyResources(this.m_finishButton, "m_finishButton");
            // 
            // m_helpButton
            // 
            resources.ApplyResources(this.m_helpButton, "m_helpButton");
            // 
            // m_separator
            // 
            resources.ApplyResources(this.m_separator, "m_separator");
            // 
            // MyWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Name = "MyWizardForm";
            this.Load += new System.EventHandler(this.MyWizardForm_Load);
            this.ResumeLayout(false);

		}


		private void MyWizardForm_Load(object sender, System.EventArgs e)
		{
			// Runs after InitializeComponent has applied the "$this" resources, so this
			// string-table title is the one that shows.
			this.Text = Jx.AppCfg.Globals.GetString("MainPage_Menu_WSWizard");
		}


        /// <summary>
        /// Wired to the Next button in InitializeComponent; it returns without acting.
        /// </summary>
        private void m_nextButton_Click(object sender, EventArgs e)
        {

			//sample in case you need to do somethng when the next button is clicked (outside of the current page.
            return;
        }




	}
}
