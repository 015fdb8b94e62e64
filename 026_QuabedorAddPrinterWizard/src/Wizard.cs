/*
 * Runs an add-printer wizard. MainForm.Show first asks the host's registered handlers for
 * supported devices and known signatures, stores them in the static Globals, then shows
 * MyWizardForm modally. Pages share state only through Globals: ConnectionType picks the network
 * (1), serial (2) or disconnected (3) branch, LastPage names the page that navigated forward, and
 * SelectedPrinter carries the chosen printer. Each page's Enter handler compares Globals.LastPage
 * with its own Name and its m_NextPage to decide where Back returns. On Finish, FinishedPage
 * closes the wizard and passes an AddDeviceEventArgs to MainForm.AddDevice, which runs the host
 * handler asynchronously while pumping UI messages.
 */
using System;
using System.Collections;
using System.ComponentModel;

using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.Images;
using Quabedor.DeviceInfoCollector;
using Quabedor.WizardTemplate;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Orders ListViewItems by the text of the subitem at column col, using culture-sensitive
	/// string.Compare. Column 0 is the item's own text. Arguments that are not ListViewItems, or a
	/// column past SubItems.Count, throw.
	/// </summary>
	internal class ListViewItemComparer : IComparer
	{
		private int col;
		public ListViewItemComparer()
		{
			col=0;
		}
		public ListViewItemComparer(int column)
		{
			col=column;
		}
		public int Compare(object x, object y)
		{
			return(string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
		}
	}

	/// <summary>
	/// Last wizard page: shows the selected printer's details and hands the printer to the host on
	/// Finish.
	/// </summary>
	public class FinishedPage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label infoline1Label;
		private System.Windows.Forms.Label finishLabel;
		private System.Windows.Forms.GroupBox printerGroupBox;


		/// <summary>
		/// m_LastPage is the page name that Back returns to, captured in FinishedPage_Enter.
		/// </summary>
		string m_LastPage="";
		string m_NextPage="";
		private System.Windows.Forms.PictureBox printerPictureBox;
		private System.Windows.Forms.Label printerinfoLabel;
		private System.ComponentModel.IContainer components = null;

		public FinishedPage()
		{
			InitializeComponent();
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FinishedPage));
			this.infoline1Label = new System.Windows.Forms.Label();
			this.finishLabel = new System.Windows.Forms.Label();
			this.printerGroupBox = new System.Windows.Forms.GroupBox();
			this.printerPictureBox = new System.Windows.Forms.PictureBox();
			this.printerinfoLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.printerGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(350, 39);
			this.m_titleLabel.Text = "Completing the Add Printer Wizard";
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			this.m_watermarkPicture.Name = "m_watermarkPicture";
			// 
			// infoline1Label
			// 
			this.infoline1Label.Location = new System.Drawing.Point(170, 65);
			this.infoline1Label.Name = "infoline1Label";
			this.infoline1Label.Size = new System.Drawing.Size(342, 31);
			this.infoline1Label.TabIndex = 2;
			this.infoline1Label.Text = "You have selected to add the following printer:";
			// 
			// finishLabel
			// 
			this.finishLabel.Location = new System.Drawing.Point(170, 288);
			this.finishLabel.Name = "finishLabel";
			this.finishLabel.Size = new System.Drawing.Size(374, 24);
			this.finishLabel.TabIndex = 5;
			this.finishLabel.Text = "To add this printer and close the wizard, click Finish.";
			// 
			// printerGroupBox
			// 
			this.printerGroupBox.Controls.Add(this.printerPictureBox);
			this.printerGroupBox.Controls.Add(this.printerinfoLabel);
			this.printerGroupBox.Location = new System.Drawing.Point(176, 104);
			this.printerGroupBox.Name = "printerGroupBox";
			this.printerGroupBox.Size = new System.Drawing.Size(328, 152);
			this.printerGroupBox.TabIndex = 8;
			this.printerGroupBox.TabStop = false;
			this.printerGroupBox.Text = "Printer Information";
			// 
			// printerPictureBox
			// 
			this.printerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("printerPictureBox.Image")));
			this.printerPictureBox.Location = new System.Drawing.Point(200, 16);
			this.printerPictureBox.Name = "printerPictureBox";
			this.printerPictureBox.Size = new System.Drawing.Size(120, 100);
			this.printerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.printerPictureBox.TabIndex = 18;
			this.printerPictureBox.TabStop = false;
			// 
			// printerinfoLabel
			// 
			this.printerinfoLabel.Location = new System.Drawing.Point(16, 24);
			this.printerinfoLabel.Name = "printerinfoLabel";
			this.printerinfoLabel.Size = new System.Drawing.Size(176, 120);
			this.printerinfoLabel.TabIndex = 14;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(0, 0);
			this.label15.Name = "label15";
			this.label15.TabIndex = 0;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(0, 0);
			this.label16.Name = "label16";
			this.label16.TabIndex = 0;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Name = "label14";
			this.label14.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
			this.label13.TabIndex = 0;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(0, 0);
			this.label10.Name = "label10";
			this.label10.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.TabIndex = 0;
			// 
			// FinishedPage
			// 
			this.Controls.Add(this.printerGroupBox);
			this.Controls.Add(this.finishLabel);
			this.Controls.Add(this.infoline1Label);
			this.Name = "FinishedPage";
			this.Size = new System.Drawing.Size(560, 320);
			this.Load += new System.EventHandler(this.FinishedPage_Load);
			this.Enter += new System.EventHandler(this.FinishedPage_Enter);
			this.Controls.SetChildIndex(this.infoline1Label, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.finishLabel, 0);
			this.Controls.SetChildIndex(this.printerGroupBox, 0);
			this.printerGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// When the base refuses activation the page stays inactive; otherwise only Back and Finish
		/// are offered, since there is no later page.
		/// </summary>
		protected override bool OnSetActive() 
		{ 			if (!base.OnSetActive()) return false;
			base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
			return true; 
		}

		private void FinishedPage_Load(object sender, System.EventArgs e)
		{
		}

		protected override string OnWizardBack()
		{
			// Next is restored before leaving, because this page replaced it with Finish.
			base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			// Arriving from AutoConnect makes Back skip that page and land on SerialParameters
			// instead of the recorded page.
			if(Globals.LastPage == "AutoConnect") return "SerialParameters";
			return m_LastPage;
		}

		/// <summary>
		/// The Name check stops a re-entry that this page itself recorded from overwriting the Back
		/// target; e.g. NetworkType sets Globals.LastPage="NetworkType" before moving here, so
		/// m_LastPage becomes "NetworkType".
		/// </summary>
		private void FinishedPage_Enter(object sender, System.EventArgs e)
		{
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage) m_LastPage = Globals.LastPage;
				else Globals.LastPage = m_NextPage;
			}
			// Without a device image, the picture loaded from resources stays; SelectedPrinter
			// must already be set or this line throws.
			if(Globals.SelectedPrinter.DeviceInfo.Image != null)
			{
				this.printerPictureBox.Image = Globals.SelectedPrinter.DeviceInfo.Image;
			}

			// Any ConnectionType other than 1, 2 or 3 leaves the label text as it was. The casts
			// below throw InvalidCastException when ConnectionInfo is not the type matching the
			// branch.
			switch(Globals.ConnectionType)
			{
				case 1:
					NetworkInfo netinfo = (NetworkInfo)Globals.SelectedPrinter.ConnectionInfo;
					printerinfoLabel.Text = "Name: "+Globals.SelectedPrinter.NetworkName+"\nIP Address: "+netinfo.IPAddress+"\nModel: "+Globals.SelectedPrinter.DeviceInfo.Model+"\nLanguage: "+Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
				case 2:
					SerialInfo serialinfo = (SerialInfo)Globals.SelectedPrinter.ConnectionInfo;
					// CommPort is shown after a literal "COM" prefix, so a port value of 2 reads
					// "COM2".
					printerinfoLabel.Text = "Model: "+Globals.SelectedPrinter.DeviceInfo.Model+"\nFirmware: "+Globals.SelectedPrinter.DeviceInfo.Firmware+
						"\nPort: COM"+serialinfo.CommPort+"\nBaudrate: "+serialinfo.BaudRate+"\nData bits: "+serialinfo.DataBits.ToString()+
						"\nParity: "+serialinfo.Parity.ToString()+"\nStop bits: "+serialinfo.StopBits.ToString()+"\nHandshake: "+serialinfo.FlowControl.ToString();
					break;
				case 3:
					printerinfoLabel.Text = "Disconnected Printer\nModel: "+Globals.SelectedPrinter.DeviceInfo.Model+"\nFirmware: "+Globals.SelectedPrinter.DeviceInfo.Firmware;
					break;
			}
		}

		/// <summary>
		/// Shows a wait cursor, closes the wizard form and only then registers the printer through
		/// MainForm.AddDevice. The finally block restores the cursor even if closing or the host
		/// handler throws. Returns true for every ConnectionType, including ones no case handles.
		/// </summary>
		protected override bool OnWizardFinish()
		{
			try
			{
				this.Parent.Cursor = Cursors.WaitCursor;
				Wizard.SetWizardButtons(WizardButton.Finish | WizardButton.Cancel);
				AddDeviceEventArgs returnargs;
				switch(Globals.ConnectionType)
				{
					case 1:
						
						ParentForm.Close();
						returnargs = new AddDeviceEventArgs();
						returnargs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						returnargs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						returnargs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						returnargs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(returnargs);
						break;
					case 2:
						
						ParentForm.Close();
						returnargs = new AddDeviceEventArgs();
						returnargs.ConnectionInfo = Globals.SelectedPrinter.ConnectionInfo;
						returnargs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						returnargs.ManagedDevice = Globals.SelectedPrinter.ManagedDevice;
						returnargs.Signature = Globals.SelectedPrinter.Signature;
						MainForm.AddDevice(returnargs);
						break;
					// A disconnected printer sends only DeviceInfo plus a fresh DisconnectedInfo;
					// ManagedDevice and Signature keep their defaults.
					case 3:
						ParentForm.Close();
						returnargs = new AddDeviceEventArgs();
						returnargs.DeviceInfo = Globals.SelectedPrinter.DeviceInfo;
						DisconnectedInfo di = new DisconnectedInfo();
						returnargs.ConnectionInfo = di;
						MainForm.AddDevice(returnargs);
						break;
				}
				return true;
			}
			finally
			{
				Parent.Cursor = Cursors.Default;
			}
		}
	}

	/// <summary>
	/// Static state shared by all pages and MainForm. Show does not reset these fields, so values
	/// from an earlier run stay until something overwrites them.
	/// </summary>
	public class Globals
	{
		/// <summary>
		/// 0 until a page chooses; FinishedPage reads 1 as network, 2 as serial and 3 as
		/// disconnected.
		/// </summary>
		public static int ConnectionType = 0;
		public static string LastPage;
		public static SupportedDeviceCollection SupportedDevices;
		public static string Comport;
		public static string Baudrate;
		public static string Databits;
		public static string Stopbits;
		public static string Parity;
		public static string DeviceId;
		public static Quabedor.DeviceInfoCollector.SupportedDevice SelectedModel;
		public static SelectedPrinterInfo SelectedPrinter;

		public static string[] Signatures;

		/// <summary>
		/// Starts Signatures as an empty array so it is non-null even when no signature handler is
		/// registered.
		/// </summary>
		static Globals()
		{
			string[] emptysigs = new string[0];
			Signatures = emptysigs;
		}
	}

	
	/// <summary>
	/// Entry point and bridge to the host: the static events let the host supply data and receive
	/// the new device without holding a form instance.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		public static Icons Icons = new Icons("AddPrinterWiz");
		/// <summary>
		/// Backing delegates for the custom event accessors; each is null while it has no
		/// subscriber.
		/// </summary>
		private static GetSupportedDevices GetSupportedDevicesHandler;
		private static AddDevice AddDeviceHandler;
		private static GetDeviceSignatures GetSignaturesHandler;

		public static event GetSupportedDevices OnGetSupportedDevices
		{
			add{GetSupportedDevicesHandler += value;}
			remove{GetSupportedDevicesHandler -= value;}
		}

		public static event AddDevice OnAddDevice
		{
			add{AddDeviceHandler += value;}
			remove{AddDeviceHandler -= value;}
		}

		public static event GetDeviceSignatures GetDeviceSignatures
		{
			add{GetSignaturesHandler += value;}
			remove{GetSignaturesHandler -= value;}
		}

		private System.ComponentModel.Container components = null;


		public MainForm()
		{
			InitializeComponent();
		}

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
		/// Standalone entry point that shows a small test form.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		public static void Show(object sender)
		{
			SerialInfo info = new SerialInfo("com2",9600,DataBits.Eight,StopBits.One,Parity.None,FlowControl.Rts);
			info.BaudRate = 19200;
			IConnectionInfo ci = info;
			SerialInfo another;
			another = (SerialInfo)ci;

			// Each query runs only when a handler is registered; handlers get a null sender and
			// fill the result into the event args. Otherwise the Globals field keeps its earlier
			// value (null for SupportedDevices on first use).
			if(GetSupportedDevicesHandler != null)
			{
				SupportedDevicesEventArgs	e = new SupportedDevicesEventArgs();
				GetSupportedDevicesHandler(null,e);
				Globals.SupportedDevices = e.SupportedDevices;
			}

			if(GetSignaturesHandler !=null)
			{
				DeviceSignaturesEventArgs e = new DeviceSignaturesEventArgs();
				GetSignaturesHandler(null, e);
				Globals.Signatures = e.Signatures;
			}

			// ShowDialog blocks until the wizard closes; the form is then disposed explicitly.
			MyWizardForm wizard = new MyWizardForm();
			wizard.ShowDialog();
			wizard.Dispose();
		}

		/// <summary>
		/// Returns only after the host handler finishes. The loop polls every 100 ms and calls
		/// DoEvents so the UI keeps painting while the handler runs on a thread-pool thread.
		/// Delegate BeginInvoke needs exactly one subscriber; with more it throws
		/// ArgumentException.
		/// </summary>
		public static void AddDevice(AddDeviceEventArgs e)
		{
			
			if(AddDeviceHandler != null)
			{
				AsyncCallback cb = new AsyncCallback(Update);
				IAsyncResult result = AddDeviceHandler.BeginInvoke(null,e,cb,null);
				while(!result.IsCompleted)
				{
					Thread.Sleep(100);
					Application.DoEvents();
				}
				AddDeviceHandler.EndInvoke(result);
			}
		}

		private static void Update(IAsyncResult ar)
		{
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
		
		
		}

		
	}

	/// <summary>
	/// Hosts the pages in this order, starting with WelcomePage. Strings returned by OnWizardNext
	/// and OnWizardBack name these pages, so each page's Name must match them.
	/// </summary>
	public class MyWizardForm : Quabedor.WizardTemplate.WizardForm
	{
		public MyWizardForm()
		{
			InitializeComponent();
			this.Controls.AddRange(new System.Windows.Forms.Control[] {new WelcomePage(),
				new ConnectionType(),
				new NetworkType(),
				new SerialCableInfo(),
				new PrinterModel(),
				new SerialParameters(),
				new AutoConnect(),
				new PrinterLanguage(),
				new FinishedPage()});
		}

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

		private void MyWizardForm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void m_nextButton_Click(object sender, System.EventArgs e)
		{
		
		}
	}

	/// <summary>
	/// Page asking whether the printer is already on the network or must be reached through a
	/// serial cable first.
	/// </summary>
	public class NetworkType : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.RadioButton initialRadioButton;
		private System.Windows.Forms.RadioButton connectedRadioButton;
		private System.Windows.Forms.PictureBox initialPictureBox;

		string m_LastPage="";
		string m_NextPage="";
		private System.Windows.Forms.PictureBox networkPictureBox;
		private System.ComponentModel.IContainer components = null;

		public NetworkType()
		{
			InitializeComponent();
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkType));
			this.initialRadioButton = new System.Windows.Forms.RadioButton();
			this.initialPictureBox = new System.Windows.Forms.PictureBox();
			this.networkPictureBox = new System.Windows.Forms.PictureBox();
			this.connectedRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Network Status";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select your printer\'s network status.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// initialRadioButton
			// 
			this.initialRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.initialRadioButton.Location = new System.Drawing.Point(92, 160);
			this.initialRadioButton.Name = "initialRadioButton";
			this.initialRadioButton.Size = new System.Drawing.Size(416, 60);
			this.initialRadioButton.TabIndex = 5;
			this.initialRadioButton.Text = "Initial Network Connection\n      Your printer is not configured for the network.";
			this.initialRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// initialPictureBox
			// 
			this.initialPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.initialPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("initialPictureBox.Image")));
			this.initialPictureBox.Location = new System.Drawing.Point(28, 156);
			this.initialPictureBox.Name = "initialPictureBox";
			this.initialPictureBox.Size = new System.Drawing.Size(48, 48);
			this.initialPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.initialPictureBox.TabIndex = 13;
			this.initialPictureBox.TabStop = false;
			// 
			// networkPictureBox
			// 
			this.networkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.networkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("networkPictureBox.Image")));
			this.networkPictureBox.Location = new System.Drawing.Point(28, 88);
			this.networkPictureBox.Name = "networkPictureBox";
			this.networkPictureBox.Size = new System.Drawing.Size(48, 48);
			this.networkPictureBox.TabIndex = 14;
			this.networkPictureBox.TabStop = false;
			// 
			// connectedRadioButton
			// 
			this.connectedRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.connectedRadioButton.Location = new System.Drawing.Point(92, 92);
			this.connectedRadioButton.Name = "connectedRadioButton";
			this.connectedRadioButton.Size = new System.Drawing.Size(416, 60);
			this.connectedRadioButton.TabIndex = 15;
			this.connectedRadioButton.Text = "Current Network Connection\n    Your printer is already available on the network.\n" +
				"";
			this.connectedRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NetworkType
			// 
			this.Controls.Add(this.connectedRadioButton);
			this.Controls.Add(this.networkPictureBox);
			this.Controls.Add(this.initialPictureBox);
			this.Controls.Add(this.initialRadioButton);
			this.Name = "NetworkType";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.NetworkType_Load);
			this.Enter += new System.EventHandler(this.NetworkType_Enter);
			this.Controls.SetChildIndex(this.initialRadioButton, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.initialPictureBox, 0);
			this.Controls.SetChildIndex(this.networkPictureBox, 0);
			this.Controls.SetChildIndex(this.connectedRadioButton, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds both option icons from MultiIcon image index 2 and preselects the
		/// already-connected option.
		/// </summary>
		private void NetworkType_Load(object sender, System.EventArgs e)
		{
			MultiIcon micon = new MultiIcon("NetworkWiz");
			Icon aicon = micon.buildIcon(2);
			networkPictureBox.Image = aicon.ToBitmap();
			micon = new MultiIcon("Serial");
			aicon = micon.buildIcon(2);
			initialPictureBox.Image = aicon.ToBitmap();

			connectedRadioButton.Checked = true;
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

		protected override string OnWizardNext()
		{
			// Recording this page lets the next page's Enter handler set its Back target here.
			Globals.LastPage = this.Name;
			if(connectedRadioButton.Checked)
			{

				// FindPrinters is shown modally; a Tag of "1" goes on to FinishedPage, any other
				// value returns this page's own name so the wizard stays here. A non-string Tag
				// makes the cast throw.
				FindPrinters wizardform = new FindPrinters();
				wizardform.ShowDialog();
				if((string)wizardform.Tag == "1")m_NextPage = "FinishedPage";
				else m_NextPage = "NetworkType";
				wizardform.Close();
				wizardform.Dispose();
			}
			else
			{
				// The serial path sets ConnectionType itself; the network path leaves it unchanged
				// here.
				Globals.ConnectionType = 2;
				m_NextPage = "SerialCableInfo";
			}
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		/// <summary>
		/// Coming back from the page this one last moved to keeps the earlier Back target: after
		/// ConnectionType leads here, m_LastPage="ConnectionType"; if SerialCableInfo's Back
		/// returns with Globals.LastPage="SerialCableInfo", that equals m_NextPage, so
		/// Globals.LastPage resets to "ConnectionType".
		/// </summary>
		private void NetworkType_Enter(object sender, System.EventArgs e)
		{
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage) m_LastPage = Globals.LastPage;
				else Globals.LastPage = m_LastPage;
			}

			this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

	}
}
