/*
 * Two pages of a printer setup wizard, plus an event-argument type and delegates. The serial page
 * fills its baud rate, data bits, stop bits and parity lists once, on load, with the union of
 * values offered by every serial-capable firmware, then preselects defaults. Each time the page is
 * entered it relists the ports and works out where Back should lead. On Next it writes the chosen
 * port, and either the four parameters or empty strings for auto-detect, into the shared Globals.
 * Both pages navigate through Globals.LastPage: each page sets it to its own Name before returning
 * the name of the next page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Quabedor.SerialAutoConnect;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;
using System.Net.NetworkInformation;
using Quabedor.WizardTemplate;


namespace Quabedor.AddPrinterWizard

{
	public class SerialParameters : InteriorWizardPage
	{
		private System.Windows.Forms.Label portLabel;
		private System.Windows.Forms.ComboBox portComboBox;
		private System.Windows.Forms.Panel serialPanel;
		private System.Windows.Forms.ComboBox stopbitsComboBox;
		private System.Windows.Forms.Label stopbitsLabel;
		private System.Windows.Forms.Label parityLabel;
		private System.Windows.Forms.Label databitsLabel;
		private System.Windows.Forms.ComboBox parityComboBox;
		private System.Windows.Forms.ComboBox databitsComboBox;
		private System.Windows.Forms.ComboBox baudrateComboBox;
		private System.Windows.Forms.Label baudrateLabel;
		private System.Windows.Forms.CheckBox autodetectCheckBox;
		/// <summary>
		/// Page name that OnWizardBack returns, captured from Globals.LastPage in the Enter
		/// handler.
		/// </summary>
		private string m_LastPage;
		/// <summary>
		/// Name of the page this one last led to through Next; the Enter handler compares it with
		/// Globals.LastPage to tell a return from a fresh arrival.
		/// </summary>
		private string m_NextPage;
		private System.ComponentModel.IContainer components = null;

		public SerialParameters()
		{
			InitializeComponent();

			m_LastPage = "";
			m_NextPage = "";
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

		private void InitializeComponent()
		{
			this.portLabel = new System.Windows.Forms.Label();
			this.portComboBox = new System.Windows.Forms.ComboBox();
			this.serialPanel = new System.Windows.Forms.Panel();
			this.stopbitsComboBox = new System.Windows.Forms.ComboBox();
			this.stopbitsLabel = new System.Windows.Forms.Label();
			this.parityLabel = new System.Windows.Forms.Label();
			this.databitsLabel = new System.Windows.Forms.Label();
			this.parityComboBox = new System.Windows.Forms.ComboBox();
			this.databitsComboBox = new System.Windows.Forms.ComboBox();
			this.baudrateComboBox = new System.Windows.Forms.ComboBox();
			this.baudrateLabel = new System.Windows.Forms.Label();
			this.autodetectCheckBox = new System.Windows.Forms.CheckBox();
			this.serialPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Serial Communication Parameters";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the serial communication parameters for your printer.";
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
			// portLabel
			// 
			this.portLabel.Location = new System.Drawing.Point(60, 72);
			this.portLabel.Name = "portLabel";
			this.portLabel.Size = new System.Drawing.Size(68, 20);
			this.portLabel.TabIndex = 5;
			this.portLabel.Text = "COM Port:";
			this.portLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// portComboBox
			// 
			this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portComboBox.Location = new System.Drawing.Point(144, 72);
			this.portComboBox.Name = "portComboBox";
			this.portComboBox.Size = new System.Drawing.Size(144, 21);
			this.portComboBox.TabIndex = 7;
			// 
			// serialPanel
			// 
			this.serialPanel.Controls.Add(this.stopbitsComboBox);
			this.serialPanel.Controls.Add(this.stopbitsLabel);
			this.serialPanel.Controls.Add(this.parityLabel);
			this.serialPanel.Controls.Add(this.databitsLabel);
			this.serialPanel.Controls.Add(this.parityComboBox);
			this.serialPanel.Controls.Add(this.databitsComboBox);
			this.serialPanel.Controls.Add(this.baudrateComboBox);
			this.serialPanel.Controls.Add(this.baudrateLabel);
			this.serialPanel.Enabled = false;
			this.serialPanel.Location = new System.Drawing.Point(48, 120);
			this.serialPanel.Name = "serialPanel";
			this.serialPanel.Size = new System.Drawing.Size(316, 124);
			this.serialPanel.TabIndex = 17;
			// 
			// stopbitsComboBox
			// 
			this.stopbitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stopbitsComboBox.Location = new System.Drawing.Point(96, 92);
			this.stopbitsComboBox.Name = "stopbitsComboBox";
			this.stopbitsComboBox.Size = new System.Drawing.Size(152, 21);
			this.stopbitsComboBox.TabIndex = 24;
			// 
			// stopbitsLabel
			// 
			this.stopbitsLabel.Location = new System.Drawing.Point(12, 92);
			this.stopbitsLabel.Name = "stopbitsLabel";
			this.stopbitsLabel.Size = new System.Drawing.Size(76, 20);
			this.stopbitsLabel.TabIndex = 23;
			this.stopbitsLabel.Text = "Stop bits:";
			this.stopbitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// parityLabel
			// 
			this.parityLabel.Location = new System.Drawing.Point(12, 64);
			this.parityLabel.Name = "parityLabel";
			this.parityLabel.Size = new System.Drawing.Size(76, 20);
			this.parityLabel.TabIndex = 22;
			this.parityLabel.Text = "Parity:";
			this.parityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// databitsLabel
			// 
			this.databitsLabel.Location = new System.Drawing.Point(12, 36);
			this.databitsLabel.Name = "databitsLabel";
			this.databitsLabel.Size = new System.Drawing.Size(76, 20);
			this.databitsLabel.TabIndex = 21;
			this.databitsLabel.Text = "Data bits:";
			this.databitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// parityComboBox
			// 
			this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.parityComboBox.Location = new System.Drawing.Point(96, 64);
			this.parityComboBox.Name = "parityComboBox";
			this.parityComboBox.Size = new System.Drawing.Size(152, 21);
			this.parityComboBox.TabIndex = 20;
			// 
			// databitsComboBox
			// 
			this.databitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.databitsComboBox.Location = new System.Drawing.Point(96, 36);
			this.databitsComboBox.Name = "databitsComboBox";
			this.databitsComboBox.Size = new System.Drawing.Size(152, 21);
			this.databitsComboBox.TabIndex = 19;
			// 
			// baudrateComboBox
			// 
			this.baudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baudrateComboBox.Location = new System.Drawing.Point(96, 8);
			this.baudrateComboBox.Name = "baudrateComboBox";
			this.baudrateComboBox.Size = new System.Drawing.Size(152, 21);
			this.baudrateComboBox.TabIndex = 18;
			// 
			// baudrateLabel
			// 
			this.baudrateLabel.Location = new System.Drawing.Point(12, 8);
			this.baudrateLabel.Name = "baudrateLabel";
			this.baudrateLabel.Size = new System.Drawing.Size(76, 20);
			this.baudrateLabel.TabIndex = 17;
			this.baudrateLabel.Text = "Baud rate:";
			this.baudrateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// autodetectCheckBox
			// 
			this.autodetectCheckBox.Checked = true;
			this.autodetectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autodetectCheckBox.Location = new System.Drawing.Point(144, 96);
			this.autodetectCheckBox.Name = "autodetectCheckBox";
			this.autodetectCheckBox.Size = new System.Drawing.Size(288, 20);
			this.autodetectCheckBox.TabIndex = 18;
			this.autodetectCheckBox.Text = "Automatically detect communication parameters";
			this.autodetectCheckBox.CheckedChanged += new System.EventHandler(this.autodetectCheckBox_CheckedChanged);
			// 
			// SerialParameters
			// 
			this.Controls.Add(this.autodetectCheckBox);
			this.Controls.Add(this.serialPanel);
			this.Controls.Add(this.portComboBox);
			this.Controls.Add(this.portLabel);
			this.Name = "SerialParameters";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.SerialParameters_Load);
			this.Enter += new System.EventHandler(this.SerialParameters_Enter);
			this.Controls.SetChildIndex(this.portLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.portComboBox, 0);
			this.Controls.SetChildIndex(this.serialPanel, 0);
			this.Controls.SetChildIndex(this.autodetectCheckBox, 0);
			this.serialPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Eventhandlers

		/// <summary>
		/// Load runs once, so these defaults apply only on the first display, after the lists are
		/// filled; each default picks an item only if some device offered that value.
		/// </summary>
		private void SerialParameters_Load(object sender, System.EventArgs e)
		{
			// List all the serial parameters in dialog box
			ListSerialParameters();

			// Make sure the values are one of the available values
			baudrateComboBox.Text = "9600";
			databitsComboBox.Text = "8";
			stopbitsComboBox.Text = "1";
			parityComboBox.Text = "none";
		}

		/// <summary>
		/// GetPortsInfo fills three parallel lists (names, exists flags, open flags) that are read
		/// by the same index. Only ports that exist are listed, each followed by a colon, plus
		/// "(Active)" when the port is open. For example, an open COM1 shows as "COM1: (Active)".
		/// </summary>
		private void ListComports()
		{
			try
			{
				//first remove all items
				portComboBox.Items.Clear();
	
				PortInfo iPortInfo = new Quabedor.SerialAutoConnect.PortInfo();			
				ArrayList iName = new ArrayList();
				ArrayList iExist = new ArrayList();
				ArrayList iOpen = new ArrayList();
		
				iPortInfo.GetPortsInfo(ref iName, ref iExist, ref iOpen);
                
				for (int i = 0; i < iName.Count; i++)
				{
					if ((bool)iExist[i])
					{
						if ((bool)iOpen[i])
						{
							portComboBox.Items.Add(iName[i] + ": (Active)");
						}
						else
						{
							portComboBox.Items.Add(iName[i] + ":");
						}
					}
				}
				iPortInfo = null;
				if (portComboBox.Items.Count > 0)
				{
					portComboBox.SelectedIndex = 0;
				}
				else
				{
					portComboBox.SelectedIndex = -1;
					MessageBox.Show(this, "No communication ports available", "Warning");
				}
			}
			catch (Exception ex)
			{
				// A failure part way through leaves the items added so far and only reports the
				// message.
				MessageBox.Show(this, "Error when loading dialog (" + ex.Message + ").", "Error");
			}
		}

		/// <summary>
		/// FindStringExact makes each value appear once, in first-seen order; it is a
		/// case-insensitive text match, so numbers are compared as strings. Firmwares whose
		/// DeviceInfo lacks ISerialSupport add nothing. Exceptions are swallowed, so the lists stay
		/// as filled up to the failure.
		/// </summary>
		private void ListSerialParameters()
		{
			Quabedor.Shared.ISerialSupport iDevice = null;

			try
			{
				baudrateComboBox.Items.Clear();
				databitsComboBox.Items.Clear();
				stopbitsComboBox.Items.Clear();
				parityComboBox.Items.Clear();

				// Go through all the devices and add all the serial parameters
				foreach (SupportedDevice supportedDevice in Globals.SupportedDevices)
				{
					// Get the Firmware objects in the device
					foreach (Firmware firmware in supportedDevice.Firmwares)
					{
						if (firmware.DeviceInfo is Quabedor.Shared.ISerialSupport)
						{
							iDevice = (Quabedor.Shared.ISerialSupport)firmware.DeviceInfo;
						
							foreach (int baudrateItem in iDevice.Baudrates)
							{
								// if the item is not in list already, add item
								if (baudrateComboBox.FindStringExact(baudrateItem.ToString()) == -1)
									baudrateComboBox.Items.Add(baudrateItem.ToString());
							}
					
							foreach (int databitsItem in iDevice.Databits)
							{
								// if the item is not in list already, add item
								if (databitsComboBox.FindStringExact(databitsItem.ToString()) == -1)
									databitsComboBox.Items.Add(databitsItem.ToString());
							}

							foreach (int stopbitsItem in iDevice.Stopbits)
							{
								// if the item is not in list already, add item
								if (stopbitsComboBox.FindStringExact(stopbitsItem.ToString()) == -1)
									stopbitsComboBox.Items.Add(stopbitsItem.ToString());
							}

							foreach (string parityItem in iDevice.Parities)
							{
								// if the item is not in list already, add item
								if (parityComboBox.FindStringExact(parityItem.ToString()) == -1)
									parityComboBox.Items.Add(parityItem);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}	

		/// <summary>
		/// This matches the designer defaults (box checked, panel disabled); while checked,
		/// OnWizardNext ignores the combo values.
		/// </summary>
		private void autodetectCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (autodetectCheckBox.Checked == true)
			{
				serialPanel.Enabled = false;
			}
			else
			{
				serialPanel.Enabled = true;
			}
		}

		/// <summary>
		/// Coming from a page other than m_NextPage counts as a forward arrival, so that page
		/// becomes the Back target. Coming from m_NextPage means the user came back, so
		/// Globals.LastPage is restored to this page's own predecessor. Example: A to here sets
		/// m_LastPage to A; then AutoConnect and Back restores Globals.LastPage to A.
		/// </summary>
		private void SerialParameters_Enter(object sender, System.EventArgs e)
		{
			// If we are entering this page for the first time then don't change the last page variable
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}

			// Ports are relisted on every entry, so the port selection resets to the first entry
			// each time.
			ListComports();

			Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);
		}
		#endregion

		/// <summary>
		/// The text is cut at the last colon, so "COM3: (Active)" becomes "COM3". Text without a
		/// colon is kept whole. Empty parameter strings stand for the auto-detect choice.
		/// </summary>
		protected override string OnWizardNext()
		{
			int colonIndex = portComboBox.Text.LastIndexOf(":");
			Globals.Comport = colonIndex >= 0 ? portComboBox.Text.Substring(0, colonIndex) : portComboBox.Text;

			if (autodetectCheckBox.Checked == true)
			{
				Globals.Baudrate = "";
				Globals.Databits = "";
				Globals.Stopbits = "";
				Globals.Parity = "";
			}
			else
			{
				Globals.Baudrate = baudrateComboBox.Text;
				Globals.Databits = databitsComboBox.Text;
				Globals.Stopbits = stopbitsComboBox.Text;
				Globals.Parity = parityComboBox.Text;
			}

			// Setting this lets the next page's Enter handler recognise where it came from, as
			// this page's own handler does.
			Globals.LastPage = this.Name;
			m_NextPage = "AutoConnect";
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}
	}
	/// <summary>
	/// Carries a SupportedDeviceCollection to event handlers; it stays null until set.
	/// </summary>
	public class SupportedDevicesEventArgs : EventArgs
	{
		private SupportedDeviceCollection _devices;

		public SupportedDevicesEventArgs()
		{
		}

		public SupportedDeviceCollection SupportedDevices
		{
			get{ return _devices; }
			set{ _devices = value; }
		}

	}

	public class WelcomePage : ExteriorWizardPage
	{
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Label continueLabel;
		private System.Windows.Forms.PictureBox greetingsPictureBox;
		private string m_LastPage;
		private string m_NextPage;
		private System.ComponentModel.IContainer components = null;

		public WelcomePage()
		{
			InitializeComponent();

			m_LastPage = "";
			m_NextPage = "";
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WelcomePage));
			this.infoLabel = new System.Windows.Forms.Label();
			this.continueLabel = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.greetingsPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(358, 39);
			this.m_titleLabel.Text = "Welcome to the Add Printer Wizard";
			this.m_titleLabel.Click += new System.EventHandler(this.m_titleLabel_Click);
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			this.m_watermarkPicture.Name = "m_watermarkPicture";
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(176, 56);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(280, 31);
			this.infoLabel.TabIndex = 2;
			this.infoLabel.Text = "This wizard will help you find and make a connection to your Intermec printer.";
			// 
			// continueLabel
			// 
			this.continueLabel.Location = new System.Drawing.Point(176, 296);
			this.continueLabel.Name = "continueLabel";
			this.continueLabel.Size = new System.Drawing.Size(280, 20);
			this.continueLabel.TabIndex = 3;
			this.continueLabel.Text = "To continue, click Next.";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.TabIndex = 0;
			// 
			// greetingsPictureBox
			// 
			this.greetingsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("greetingsPictureBox.Image")));
			this.greetingsPictureBox.Location = new System.Drawing.Point(208, 120);
			this.greetingsPictureBox.Name = "greetingsPictureBox";
			this.greetingsPictureBox.Size = new System.Drawing.Size(272, 136);
			this.greetingsPictureBox.TabIndex = 5;
			this.greetingsPictureBox.TabStop = false;
			// 
			// WelcomePage
			// 
			this.Controls.Add(this.greetingsPictureBox);
			this.Controls.Add(this.continueLabel);
			this.Controls.Add(this.infoLabel);
			this.Name = "WelcomePage";
			this.Size = new System.Drawing.Size(560, 336);
			this.Load += new System.EventHandler(this.WelcomePage_Load);
			this.Enter += new System.EventHandler(this.WelcomePage_Enter);
			this.Controls.SetChildIndex(this.infoLabel, 0);
			this.Controls.SetChildIndex(this.continueLabel, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.greetingsPictureBox, 0);
			this.ResumeLayout(false);

		}

		#region Framework rutiner

		/// <summary>
		/// If the base page refuses activation, the buttons are left alone; otherwise only Next is
		/// enabled, because no page comes before this one.
		/// </summary>
		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			Wizard.SetWizardButtons(WizardButton.Next);
			return true;
		}

		private void WelcomePage_Load(object sender, System.EventArgs e)
		{		
		}
		#endregion

		#region Event handlers
		protected override string OnWizardNext()
		{
			Globals.LastPage =this.Name;
			m_NextPage = "ConnectionType";
			return m_NextPage;
		}
		#endregion

		private void m_titleLabel_Click(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// Same Back-target bookkeeping as the serial page, so Globals.LastPage stays consistent
		/// when the user returns here.
		/// </summary>
		private void WelcomePage_Enter(object sender, System.EventArgs e)
		{
			// If we are entering this page for the first time then don't change the last page variable
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			FindPrinters form = new FindPrinters();

			form.ShowDialog();
		}
		
	}

	#region Event Delegates
		/// <summary>
		/// Handler signatures for events that carry supported devices, device signatures and added
		/// devices.
		/// </summary>
		public delegate void GetSupportedDevices(object sender, SupportedDevicesEventArgs e);
		public delegate void GetDeviceSignatures(object sender, DeviceSignaturesEventArgs e);
		public delegate void AddDevice(object sender, AddDeviceEventArgs e);
	#endregion
}
