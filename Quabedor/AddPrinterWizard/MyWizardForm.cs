//***********************************************************************
// Description:
//				This file contains the main wizard interface containing the
//				navigation buttons (back, next, cancel, help and finish). 
//***********************************************************************
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Quabedor.WizardTemplate;
using Quabedor.Shared;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for MyWizardForm.
	/// </summary>
	public class MyWizardForm : WizardForm
	{
		public MyWizardForm():base()
		{
			InitializeComponent();
			// The pages are added after InitializeComponent, and this array gives the ten pages in
			// the order they enter Controls.
			Controls.AddRange
				(new Control[]
			{
					new WelcomePage(),
					new ConnectionType(),
					new PrinterDetectionMethod(),
					new PrinterModel(),
					new ParallelPrinter(),
                    new USBPrinterModel(),
					new SerialParameters(),
					new AutoConnect(),
					new PrinterLanguage(),
					new FinishedPage()
				}
				);	
		}

		/// <summary>
		/// Positions and names the buttons and separator inherited from WizardForm and sets form
		/// properties. The button captions are left to the Load handler.
		/// </summary>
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
			this.m_helpButton.Location = new System.Drawing.Point(32, 336);
			this.m_helpButton.Name = "m_helpButton";
			this.m_helpButton.Visible = true;

            // 
            // separator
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

		private void MyWizardForm_Load(object sender, System.EventArgs e)
		{
			// The title and button captions are looked up by key from the shared localized strings
			// at load time, replacing any earlier text. The help button gets no caption here.
			this.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_MsgTitle_APW");
			m_backButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Back");
			m_nextButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Next");
			m_cancelButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel");
			m_finishButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Button_Finish");
		}

		/// <summary>
		/// This handler is wired to the Next button's Click in InitializeComponent, and its body is
		/// empty.
		/// </summary>
		private void m_nextButton_Click(object sender, System.EventArgs e)
		{
		}
	}
}
