/*
 * A wizard page where the user picks a COM port and either asks for automatic detection of the
 * serial settings or chooses baud rate, data bits, stop bits and parity by hand. On Load, the
 * parameter lists are built from the serial capabilities of the firmware of every supported
 * device, and defaults are applied. On each Enter, the port list is rebuilt and the earlier port
 * choice is restored. OnWizardNext writes the port and settings to Globals and returns
 * "AutoConnect". m_LastPage and m_NextPage keep the Back target stable across round trips through
 * that next page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.WizardTemplate;

using Quabedor.DeviceInfoCollector;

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
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Page name returned by Back, captured from Globals.LastPage when the page is entered from
		/// elsewhere.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Set to "AutoConnect" by Next; on Enter, a Globals.LastPage equal to it means the user
		/// came back from that page.
		/// </summary>
		private string m_NextPage = "";
		/// <summary>
		/// Selected port text kept up to and including its colon, e.g. "COM1:" from "COM1:
		/// (Active)", so the same port can be reselected when the list is rebuilt.
		/// </summary>
		private string _selectedComPort = string.Empty;

		public SerialParameters()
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.serialPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Serial Communication Parameters";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the serial communication parameters for your printer.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			// 
			// m_headerSeparator
			// 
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
			this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.portComboBox_SelectedIndexChanged);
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
			this.Load += new EventHandler(this.SerialParameters_Load);
			this.Enter += new EventHandler(this.SerialParameters_Enter);
			this.Controls.SetChildIndex(this.portLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.portComboBox, 0);
			this.Controls.SetChildIndex(this.serialPanel, 0);
			this.Controls.SetChildIndex(this.autodetectCheckBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.serialPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Load
		private void SerialParameters_Load(object sender, System.EventArgs e)
		{
			// The lists must be filled before the defaults below are set; with DropDownList style,
			// setting Text only selects an item that already exists.
			this.ListSerialParameters();

			// Set default values for the serial communication parameters
			this.baudrateComboBox.Text = "9600";
			this.databitsComboBox.Text = "8";
			this.stopbitsComboBox.Text = "1";
			this.parityComboBox.Text = "none";
		}

		// Get and list comports (only those ports that are available)
		private void ListComports()
		{
			try
			{
				portComboBox.Items.Clear();

                // GetPortsInfo fills three parallel lists of equal index: port names, availability
                // flags and active flags.
                SerialAutoConnect.PortInfo comports = new SerialAutoConnect.PortInfo();
				ArrayList ports = new ArrayList();
				ArrayList available = new ArrayList();
				ArrayList active = new ArrayList();
				comports.GetPortsInfo (ref ports, ref available, ref active);			
				
				// list only available comports
				for (int i=0;i<ports.Count;i++)
					if ((bool)available[i])
					{
						// Every item gets a colon after the port name, so the name can later be
						// cut out at that colon.
						if ((bool)active[i])
							portComboBox.Items.Add(ports[i] + ": (Active)");
						else
							portComboBox.Items.Add(ports[i] + ":");
					}

				comports = null;

				if (portComboBox.Items.Count > 0)
				{
					// With no earlier choice the first port is taken; otherwise the first item
					// containing the saved text, where the trailing colon stops "COM1:" from
					// matching "COM10:".
					if (_selectedComPort.Length == 0)
						portComboBox.SelectedIndex = 0;
					else
					{
						foreach (string selectedItem in portComboBox.Items)
						{
							if (selectedItem.Contains(_selectedComPort))
							{
								portComboBox.SelectedItem = selectedItem;
								break;
							}
						}
						// A saved port that is no longer listed falls back to the first entry.
						if (portComboBox.SelectedIndex == -1)
							portComboBox.SelectedIndex = 0;
					}
					_selectedComPort = portComboBox.SelectedItem.ToString();

					// Trims, e.g., "COM3: (Active)" to "COM3:".
					if (_selectedComPort.IndexOf(":") != 0)
						_selectedComPort = _selectedComPort.Substring(0, _selectedComPort.IndexOf(":")+1);
				}
				else
				{
					MessageBox.Show(this, "No communication ports available", "Warning");
					portComboBox.SelectedIndex = -1;
				}
			}
			catch (Exception _error)
			{
				// Any failure while listing ports is only reported, leaving the combo box cleared
				// or partly filled.
				MessageBox.Show(this, "Error when loading dialog (" + _error.Message + ").", "Error");
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// Get and list serial communication parameters from the spxx-library (only for printers supporting serial communication)
		private void ListSerialParameters()
		{
			try
			{
				Shared.ISerialSupport serial = null;
				// Empty comboboxes
				this.baudrateComboBox.Items.Clear();
				this.databitsComboBox.Items.Clear();
				this.stopbitsComboBox.Items.Clear();
				this.parityComboBox.Items.Clear();

				// Each list becomes the union of the values from all serial-capable firmwares in
				// order of first appearance; e.g. 9600,19200 and 9600,38400 give 9600,19200,38400,
				// because FindStringExact skips duplicates.
				foreach (SupportedDevice supportedDevice in Globals.SupportedDevices)
				{
					foreach (Quabedor.DeviceInfoCollector.Firmware firmware in supportedDevice.Firmwares)
					{
						// Only get information on printers supporting serial communication
						if (firmware.DeviceInfo is Shared.ISerialSupport)
						{
							serial = (Shared.ISerialSupport)firmware.DeviceInfo;

							foreach (int baudrate in serial.Baudrates)
							{
								if (this.baudrateComboBox.FindStringExact(baudrate.ToString()) == -1)
									this.baudrateComboBox.Items.Add(baudrate.ToString());
							}
							foreach (int databit in serial.Databits)
							{
								if (this.databitsComboBox.FindStringExact(databit.ToString()) == -1)
									this.databitsComboBox.Items.Add(databit.ToString());
							}
							foreach (int stopbit in serial.Stopbits)
							{
								if (this.stopbitsComboBox.FindStringExact(stopbit.ToString()) == -1)
									this.stopbitsComboBox.Items.Add(stopbit.ToString());
							}
							foreach (string parity in serial.Parities)
							{
								if (this.parityComboBox.FindStringExact(parity.ToString()) == -1)
									this.parityComboBox.Items.Add(parity);
							}
						}
					}
				}
			}
			catch(Exception)
			{}
		}

		// Disables the manual configuration options if automatic detection is selected
		private void autodetectCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Manual settings are editable only while autodetect is unchecked.
			if (this.autodetectCheckBox.Checked)
				this.serialPanel.Enabled = false;
			else
				this.serialPanel.Enabled = true;
		}

		// Handles OnEnter
		private void SerialParameters_Enter(object sender, System.EventArgs e)
		{
			// If last page is AddPrinter (occurs when trying to Add another printer (Physical))then 
			// backup the last shown internal back link page (LastPage)
			if (this.Name != Globals.LastPage)
			{
				// When arriving from another page, record it as the Back target; when returning
				// from the Next target, restore Globals.LastPage to the recorded Back target
				// instead.
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			// List comports
			this.ListComports();

			// Update next/back buttons
			this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

		// Handles OnWizardNext
		protected override string OnWizardNext()
		{
			// The port name is the text before the last colon, e.g. "COM3: (Active)" gives "COM3";
			// text without a colon is used as it is.
			Globals.Comport = this.portComboBox.Text.LastIndexOf(":") >= 0 ? this.portComboBox.Text.Substring(0, this.portComboBox.Text.LastIndexOf(":")) : this.portComboBox.Text;

			if (this.autodetectCheckBox.Checked)
			{
				// With autodetect checked, blank values are stored so that no manual setting is
				// passed on.
				Globals.Baudrate = "";
				Globals.Databits = "";
				Globals.Stopbits = "";
				Globals.Parity = "";
			}
			else
			{
				Globals.Baudrate = this.baudrateComboBox.Text;
				Globals.Databits = this.databitsComboBox.Text;
				Globals.Stopbits = this.stopbitsComboBox.Text;
				Globals.Parity = this.parityComboBox.Text;
			}

			// With LastPage naming this page, a later Enter skips the Back-target bookkeeping.
			Globals.LastPage = this.Name;
			m_NextPage = "AutoConnect";
			return m_NextPage;
		}

		// Handles OnWizardBack
		protected override string OnWizardBack()
		{
			// Empty until the page has been entered from another page.
			return m_LastPage;
		}

		private void portComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the user's choice in the same trimmed form that ListComports uses.
			_selectedComPort = portComboBox.SelectedItem.ToString();
			if (_selectedComPort.IndexOf(":") != 0)
				_selectedComPort = _selectedComPort.Substring(0, _selectedComPort.IndexOf(":") + 1);
		}
	}
}
