/*
 * Opens the firmware wizard in two ways. Run standalone, Main starts this form, whose Load opens
 * MyWizardForm modally and then ends the application. From a host, the static Show first raises
 * OnGetSupportedDevices to fill Globals.SupportedDevices, then shows and disposes the wizard.
 * AddDevice runs the OnAddDevice handler asynchronously and pumps messages until it completes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.DeviceInfoCollector;
using Quabedor.WizardTemplate;
using SupportedDevicesEventArgs = Quabedor.AddPrinterWizard.SupportedDevicesEventArgs;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	/// 
	public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);
	public delegate void AddDevice(object sender, AddDeviceEventArgs e);
	public class MainForm : System.Windows.Forms.Form
	{
		public static event GetSupportedDevices OnGetSupportedDevices;
		public static event AddDevice OnAddDevice;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Forms Designer support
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
			System.Windows.Forms.Application.Run(new MainForm());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			MyWizardForm form = new MyWizardForm();
			form.ShowDialog();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			
			MyWizardForm form = new MyWizardForm();
			form.ShowDialog();
			// The standalone run ends as soon as the wizard is closed.
			System.Windows.Forms.Application.Exit();
		}

		//entry point

		public static void Show(object sender)
		{
			//fire an event to get the supported devices
			if (OnGetSupportedDevices != null)
			{
				SupportedDevicesEventArgs args = new SupportedDevicesEventArgs();
				OnGetSupportedDevices(null, args);
				// Without a subscriber, Globals.SupportedDevices keeps what it held before, and
				// the file page passes that to AliasFactory.
				Globals.SupportedDevices = args.SupportedDevices;
			}
			
			//show the wiz
			MyWizardForm form = new MyWizardForm();
			form.ShowDialog();
			form.Dispose();
		}

		public static void AddDevice(AddDeviceEventArgs  e)
		{
			if (OnAddDevice != null)
			{
				// BeginInvoke on a delegate needs exactly one subscriber. The loop checks every
				// 100 ms and calls DoEvents so the UI keeps responding while the handler runs.
				IAsyncResult r = OnAddDevice.BeginInvoke(null, e, new AsyncCallback(Update), null);
				while(!r.IsCompleted) 
				{
					System.Threading.Thread.Sleep(100);
					System.Windows.Forms.Application.DoEvents();
				}
			}

		}

		private static void Update(IAsyncResult ar)
		{
		}
	}
}
