/*
 * Builds the wizard window. The designer section places the inherited navigation buttons, shows
 * Help and loads the icon, then the constructor adds five pages: Welcome, Login, SelectLanguage,
 * Download and Finished. Pages move between each other by name, so their Name values must match
 * the strings they return or pass to GotoPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using Quabedor.WizardTemplate;
using Quabedor.Shared;

namespace Quabedor.LanguageWizard
{
	/// <summary>
	/// Language wizard window, holds all pages
	/// </summary>
	public class MyWizardForm : WizardForm
	{
		public MyWizardForm()
		{
			InitializeComponent();

			// Add pages to this window here
			this.Controls.AddRange(new System.Windows.Forms.Control[]{
																     new WelcomePage(),
                                                                     new Login(),
																     new SelectLanguage(),
																	 new Download(),
																     new FinishedPage()																	 
																 });
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyWizardForm));
			this.SuspendLayout();
			
			this.m_backButton.Location = new System.Drawing.Point(272, 336);
			
			this.m_nextButton.Location = new System.Drawing.Point(352, 336);
			this.m_nextButton.Click+= new System.EventHandler(this.m_nextButton_Click);
		
			this.m_cancelButton.Location = new System.Drawing.Point(440, 336);
			this.m_finishButton.Location = new System.Drawing.Point(352, 336);
			this.m_helpButton.Location = new System.Drawing.Point(32, 336);
			this.m_helpButton.Visible = true;
			this.m_separator.Location = new System.Drawing.Point(0, 320);
			this.m_separator.Size = new System.Drawing.Size(568, 3);

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(527, 368);
			this.ControlBox = false;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.Name = "MyWizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Language Wizard";
			this.Load += new System.EventHandler(this.MyWizardForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MyWizardForm_Closing);
			this.ResumeLayout(false);

		}
		#region Events
		private void MyWizardForm_Load(object sender, System.EventArgs e)
		{
		}

		private void m_nextButton_Click(object sender, System.EventArgs e)
		{
		}

		private void MyWizardForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		#endregion


	}
}
