/*
 * Builds the wizard dialog by adding every page control to the template form. Pages move between
 * each other by returning the Name of the next page, such as "FinishedPage" or "SerialCableInfo",
 * which matches the Name each page sets on itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for MyWizardForm.
	/// </summary>
	public class MyWizardForm : WizardForm
	{
		public MyWizardForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Create pages for the wizard
			//
			Controls.AddRange(new Control[] {new WelcomePage(), new ConnectionType(), new NetworkType(), new SerialCableInfo(), 
								 new PrinterModel(), new ParallelPrinter(), new USBPrinterModel(), new SerialParameters(), new AutoConnect(),
								 new PrinterLanguage(),  new FinishedPage() });
		}

	
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MyWizardForm));
			this.SuspendLayout();
			// 
			// m_backButton
			// 
			this.m_backButton.Location = new System.Drawing.Point(272, 336);
			this.m_backButton.Name = "m_backButton";
			// 
			// m_nextButton
			// 
			this.m_nextButton.Location = new System.Drawing.Point(352, 336);
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Click += new System.EventHandler(this.m_nextButton_Click);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.Location = new System.Drawing.Point(440, 336);
			this.m_cancelButton.Name = "m_cancelButton";
			// 
			// m_finishButton
			// 
			this.m_finishButton.Location = new System.Drawing.Point(352, 336);
			this.m_finishButton.Name = "m_finishButton";
			// 
			// m_helpButton
			// 
			this.m_helpButton.Location = new System.Drawing.Point(32, 336);
			this.m_helpButton.Name = "m_helpButton";
			this.m_helpButton.Visible = true;
			// 
			// m_separator
			// 
			this.m_separator.Location = new System.Drawing.Point(0, 320);
			this.m_separator.Name = "m_separator";
			this.m_separator.Size = new System.Drawing.Size(568, 3);
			// 
			// MyWizardForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(527, 368);
			this.ControlBox = false;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MyWizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Printer Wizard";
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
