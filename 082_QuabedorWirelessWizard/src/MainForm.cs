/*
 * Launcher for the wireless settings wizard. Starting the program runs this form, and its Load
 * handler shows the wizard modally and then ends the application once the wizard closes. The
 * button and the static Show method each open another wizard instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Jx = Quabedor.Shared;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;
using Quabedor.IPAddressControl;


namespace Quabedor.WirelessWizard
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Opens a new wizard instance each time the button is clicked.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			MyWizardForm aForm=new MyWizardForm();

			aForm.ShowDialog();

		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			MyWizardForm aForm=new MyWizardForm();

			aForm.ShowDialog();

			// Runs only after ShowDialog returns, so closing the wizard also closes this launcher.
			Application.Exit();
		}


		/// <summary>
		/// Lets other code show the wizard over its own window. The using block disposes the wizard
		/// after the modal dialog closes, because ShowDialog does not dispose the form.
		/// </summary>
		public static void Show(object sender, IWin32Window owner)
		{
			using (MyWizardForm aForm=new MyWizardForm())
			{
				aForm.ShowDialog(owner);      
			}
		}

	}
}
