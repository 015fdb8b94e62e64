/*
 * Builds the wizard window on WizardForm and adds six pages in a fixed order in the constructor.
 * On Load, the designer title is replaced with a localized title. The Next click handler is wired
 * but has an empty body.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Quabedor.WizardTemplate;
using Quabedor.Shared.AppCfg;

namespace Quabedor.PQWizard
{
	public class MyWizardForm : WizardForm
	{

        public MyWizardForm()
        {
            InitializeComponent();
            // Globals.LastPage and the page return values are compared with page Name strings.
            // Renaming a page changes those comparisons.
            Controls.AddRange(new Control[] { new WelcomePage(), 
									  new TestPrintPage1(),
									  new SelectPage1(),
									  new TestPrintPage2(),
                                      new SelectPage2(),  
									  new FinishedPage()});
        }

        /// <summary>
        /// Places the button controls inherited from WizardForm and the separator. Finish is put at
        /// the same point as Next.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MyWizardForm));
            SuspendLayout();
            m_backButton.Location = new System.Drawing.Point(272, 336);
            m_backButton.Name = "m_backButton";
            m_nextButton.Location = new System.Drawing.Point(352, 336);
            m_nextButton.Name = "m_nextButton";
            m_nextButton.Click += new System.EventHandler(m_nextButton_Click);
            m_cancelButton.Location = new System.Drawing.Point(440, 336);
            m_cancelButton.Name = "m_cancelButton";
            m_finishButton.Location = new System.Drawing.Point(352, 336);
            m_finishButton.Name = "m_finishButton";
            m_helpButton.Location = new System.Drawing.Point(32, 336);
            m_helpButton.Name = "m_helpButton";
            m_helpButton.Visible = true;
            m_separator.Location = new System.Drawing.Point(0, 320);
            m_separator.Name = "m_separator";
            m_separator.Size = new System.Drawing.Size(568, 3);
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(527, 368);
            ControlBox = false;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "MyWizardForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Print Quality Wizard";
            Load += new System.EventHandler(this.MyWizardForm_Load);
            ResumeLayout(false);

        }

        private void MyWizardForm_Load(object sender, System.EventArgs e)
        {
            // The designer title is replaced here by the localized one.
            Text = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_PQWizard");
        }

        private void m_nextButton_Click(object sender, System.EventArgs e)
        {

        }

    }
}
