/*
 * Builds the wireless setup wizard window by adding one instance of every page to the WizardForm's
 * controls. Pages refer to each other by strings such as "IPSettings", "Certificate" or
 * "Download", returned from OnWizardNext or passed to GotoPage. Login and PEAP set their Name to
 * their class name, so those strings must keep matching page names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard 
{
	/// <summary>
	/// Wizard form holding all wireless setup pages.
	/// </summary>
	public class MyWizardForm : WizardForm	
	{														
        public MyWizardForm()
		{
			InitializeComponent();

            // Each page is created once per wizard window, so values a page keeps in its own
            // fields, such as its Back target, last only as long as this form. Values meant to
            // outlive a page are kept in Globals.
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
														  new WelcomePage(),
                                                          new Login(),
														  new IPSettings(),
                                                          new IPv6Settings(),
														  new SSID(),
														  new Authentication(),
														  new WEP(),
                                                          new TTLS(),
                                                          new PEAP(),
                                                          new LEAP(),
                                                          new EAPFAST(),
														  new PresharedKey(),
                                                          new TLS(),
                                                          new Certificate(),
                                                          new ClientCertificateKey(),
                                                          new PAC(),
                                                          new Download(),
                                                          new ConnectionType(),
                                                          new FinishedPage()
													  });
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Applies localized text, positions and sizes from the form's resources to the inherited
		/// buttons, the separator and the form itself.
		/// </summary>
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
		#endregion

        private void MyWizardForm_Load(object sender, System.EventArgs e)
        {
        }

        private void m_nextButton_Click(object sender, System.EventArgs e)
        {

        }
    }
}
