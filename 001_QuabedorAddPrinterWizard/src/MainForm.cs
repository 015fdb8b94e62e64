/*
 * Starts the Add Printer wizard and links it to the host program through static events. Show first
 * raises the events that supply the supported devices and signatures and stores the results in
 * Globals. It then runs the wizard modally. The finish page later calls AddDevice, which runs the
 * host's add handler off the UI thread and waits for it. Main and the form itself only host a
 * launch button with an empty click handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	public class MainForm : System.Windows.Forms.Form
	{
		static public event GetSupportedDevices OnGetSupportedDevices;
		static public event AddDevice OnAddDevice;
		static public event GetDeviceSignatures GetDeviceSignatures;

		public static Icons Icons = new Icons("AddPrinterWiz");

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		public static void Show(object sender)
		{
			// Trigger the event that go the supported printer for this product and get it back
			if(OnGetSupportedDevices != null)
			{
				SupportedDevicesEventArgs e1 = new SupportedDevicesEventArgs();
				// Raised with a null sender, and the handler fills the args; with no subscriber,
				// Globals.SupportedDevices stays null.
				OnGetSupportedDevices(null, e1);
				Globals.SupportedDevices = e1.SupportedDevices;
			}

			// Trigger the event to get the device signatures
			if(GetDeviceSignatures != null)
			{
				DeviceSignaturesEventArgs eArgs = new DeviceSignaturesEventArgs();
				GetDeviceSignatures(null, eArgs);
				Globals.Signatures = eArgs.Signatures;
			}


			MyWizardForm myWizardForm = new MyWizardForm();
			myWizardForm.ShowDialog();
			// ShowDialog returns only once the wizard closes, so disposal happens after all pages
			// are done.
			myWizardForm.Dispose();
		}

		public static void AddDevice(AddDeviceEventArgs e)
		{
			if(OnAddDevice != null)
			{
				AddDevice handler = OnAddDevice;
				// BeginInvoke runs the handler on a thread-pool thread; the Update callback it
				// names does nothing further.
				IAsyncResult result = handler.BeginInvoke(null, e,new AsyncCallback(Quabedor.AddPrinterWizard.MainForm.Update),null);
				// Polls every 100 ms and pumps window messages with DoEvents, so the UI keeps
				// repainting while this call blocks.
				while(result.IsCompleted == false)
				{
					System.Threading.Thread.Sleep(100);
					Application.DoEvents();
				}
				// EndInvoke completes the call and rethrows any exception the handler raised.
				handler.EndInvoke(result);
			}
		}

		private static void Update(IAsyncResult ar)
		{
		}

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
				if (components != null) 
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

		private System.Windows.Forms.Button button1;
		private System.ComponentModel.Container components;

		private void MainForm_Load(object sender, System.EventArgs e)
		{

		}

	}
}
