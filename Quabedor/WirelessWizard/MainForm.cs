/*
 * Holds the application entry point and starts the wireless wizard. Main runs MainForm, whose Load
 * handler opens MyWizardForm as a modal dialog and exits the application once it closes; the
 * button is a second way to start it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard 
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form										
	{													
		private System.Windows.Forms.Button button1;
        private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(50, 51);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(193, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Click to Start Sample Wizard";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 125);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "Wizard Dialog Test Application";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }
		#endregion

		[STAThread]
		static void Main() 
		{
			System.Windows.Forms.Application.Run(new MainForm());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			MyWizardForm wizard = new MyWizardForm();
			wizard.ShowDialog();
		}

        /// <summary>
        /// ShowDialog blocks until the wizard is closed. Only then does Application.Exit end the
        /// message loop, before the main form is first displayed.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            MyWizardForm wizard = new MyWizardForm();
			wizard.ShowDialog();

            System.Windows.Forms.Application.Exit();
        }

		/// <summary>
		/// Lets other code open the wizard modally over its own window; the using block disposes
		/// the wizard once the dialog closes.
		/// </summary>
		public static void Show(object sender, IWin32Window owner)
		{
			using (MyWizardForm wizard = new MyWizardForm())
			{
				wizard.ShowDialog(owner);
			}
		}
	}
}
