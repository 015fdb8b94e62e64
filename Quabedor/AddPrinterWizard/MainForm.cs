//***********************************************************************
// Description:
//				This is main sample form.  It contains the controls to
//				launch the wizard.
//***********************************************************************
using System;
using Quabedor.Shared;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Quabedor.Communication;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// This is a sample project for testing the Wizard DLL.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		//************************ public events ****************************************************\
		public static event GetSupportedDevices OnGetSupportedDevices;
		/// <summary>
		/// AddDevice raises this event through BeginInvoke, which runs handlers on a thread-pool
		/// thread rather than the UI thread.
		/// </summary>
		public static event AddDevice OnAddDevice;
		public static event GetDeviceSignatures GetDeviceSignatures;

		/// <summary>
		/// This single icon set is shared by the whole process and is created before the class is
		/// first used.
		/// </summary>
		public static Quabedor.Shared.Icons Icons = new Quabedor.Shared.Icons("AddPrinterWiz");

		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public MainForm()
		{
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
			// Runs the Windows Forms message loop on the STA thread until this form closes.
			System.Windows.Forms.Application.Run(new MainForm());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{

			
		}
		/// <summary>
		/// Copies the supported-device list and the device signatures from any subscribed handlers
		/// into Globals, then shows the wizard modally, so both values are set before the wizard is
		/// built.
		/// </summary>
		public static void Show(object sender)
		{

			SupportedDevicesEventArgs sde = null;

			DeviceSignaturesEventArgs dse = null;

			SerialInfo testInfo = new SerialInfo("com2", 115200, DataBits.Eight, StopBits.One, Quabedor.Shared.Parity.None, FlowControl.Software);

            testInfo.BaudRate = 115200;		

			IConnectionInfo connInfo = testInfo;
			SerialInfo localInfo = (SerialInfo)connInfo;
			
			// With no subscriber, Globals keeps its earlier values: null for SupportedDevices and
			// an empty array for Signatures at start.
			if (OnGetSupportedDevices != null)
			{
				sde = new SupportedDevicesEventArgs();
				// Handlers fill the args object in place, and the result is read back once this
				// synchronous call returns.
				OnGetSupportedDevices(null, sde);

				Globals.SupportedDevices = sde.SupportedDevices;

			}

			if (GetDeviceSignatures != null)
			{
				dse = new DeviceSignaturesEventArgs();
				GetDeviceSignatures(null, dse);

				Globals.Signatures = dse.Signatures;
			}


			MyWizardForm wizard = new MyWizardForm();
            
			// ShowDialog blocks until the wizard closes, and a form shown modally is not disposed
			// on close, so Dispose is called explicitly.
			wizard.ShowDialog();
			wizard.Dispose();



		}

		/// <summary>
		/// Starts the handler asynchronously and polls every 100 ms, pumping UI messages with
		/// DoEvents so windows keep repainting. It then calls EndInvoke to complete the call.
		/// </summary>
		static public void AddDevice(AddDeviceEventArgs e)
		{
			if (OnAddDevice != null)
			{
				// Copying the event to a local keeps the delegate from turning null between the
				// check and the call.
				AddDevice handler = OnAddDevice;
				IAsyncResult cookie = handler.BeginInvoke(null, e,new AsyncCallback(Update), null);
                while (!cookie.IsCompleted) // while the method is executing...
                {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
				// EndInvoke pairs with BeginInvoke and rethrows any exception the handler raised.
				handler.EndInvoke(cookie);
			}
		}
		/// <summary>
		/// This is the callback given to BeginInvoke. Its body is empty because the loop above
		/// detects completion by polling IsCompleted.
		/// </summary>
		static void Update(IAsyncResult ar)
		{

		}
		private void MainForm_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
