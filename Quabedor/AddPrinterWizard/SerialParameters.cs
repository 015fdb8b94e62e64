/*
 * Wizard page that collects the serial port and, unless automatic detection is on, the baud rate,
 * data bits, stop bits and parity for a printer. On load it fills the parameter lists from every
 * serial-capable firmware of the supported devices and selects defaults. Each time the page is
 * entered it records where it came from and rebuilds the port list. OnWizardNext copies the
 * choices into Globals and names the AutoConnect page as next, while OnWizardBack returns the
 * remembered previous page. The chosen port is kept in _selectedComPort so that a later entry can
 * select it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.SerialAutoConnect;
using Quabedor.Shared;
using Quabedor.WizardTemplate;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	public class SerialParameters : InteriorWizardPage
	{
		#region #### Component Designer Designed Components ####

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

		#endregion

		/// <summary>
		/// Page to return to on Back; SerialParameters_Enter sets it when the page is reached going
		/// forward.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Name returned by OnWizardNext; SerialParameters_Enter compares Globals.LastPage with it
		/// to tell that the user came back from that page.
		/// </summary>
		private string m_NextPage = "";

		/// <summary>
		/// Port name with its trailing colon, such as "COM3:", kept between visits so ListComports
		/// can select it again; empty until a port is chosen.
		/// </summary>
		private string _selectedComPort = string.Empty;

		#region #### Constructor and Destructor ####

		/// <summary>
		/// Constructor
		/// </summary>
		public SerialParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region #### Component Designer Generated Code ####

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
			this.portLabel.Location = new System.Drawing.Point(60, 74);
			this.portLabel.Name = "portLabel";
			this.portLabel.Size = new System.Drawing.Size(78, 20);
			this.portLabel.TabIndex = 5;
			this.portLabel.Text = "COM Port:";
			this.portLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// portComboBox
			// 
			this.portComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portComboBox.Location = new System.Drawing.Point(169, 72);
			this.portComboBox.Name = "portComboBox";
			this.portComboBox.Size = new System.Drawing.Size(152, 21);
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
			this.serialPanel.Location = new System.Drawing.Point(48, 126);
			this.serialPanel.Name = "serialPanel";
			this.serialPanel.Size = new System.Drawing.Size(316, 124);
			this.serialPanel.TabIndex = 17;
			// 
			// stopbitsComboBox
			// 
			this.stopbitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stopbitsComboBox.Location = new System.Drawing.Point(121, 92);
			this.stopbitsComboBox.Name = "stopbitsComboBox";
			this.stopbitsComboBox.Size = new System.Drawing.Size(152, 21);
			this.stopbitsComboBox.TabIndex = 24;
			// 
			// stopbitsLabel
			// 
			this.stopbitsLabel.Location = new System.Drawing.Point(12, 92);
			this.stopbitsLabel.Name = "stopbitsLabel";
			this.stopbitsLabel.Size = new System.Drawing.Size(105, 26);
			this.stopbitsLabel.TabIndex = 23;
			this.stopbitsLabel.Text = "Stop bits:";
			this.stopbitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// parityLabel
			// 
			this.parityLabel.Location = new System.Drawing.Point(12, 64);
			this.parityLabel.Name = "parityLabel";
			this.parityLabel.Size = new System.Drawing.Size(105, 25);
			this.parityLabel.TabIndex = 22;
			this.parityLabel.Text = "Parity:";
			this.parityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// databitsLabel
			// 
			this.databitsLabel.Location = new System.Drawing.Point(12, 35);
			this.databitsLabel.Name = "databitsLabel";
			this.databitsLabel.Size = new System.Drawing.Size(105, 25);
			this.databitsLabel.TabIndex = 21;
			this.databitsLabel.Text = "Data bits:";
			this.databitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// parityComboBox
			// 
			this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.parityComboBox.Location = new System.Drawing.Point(121, 64);
			this.parityComboBox.Name = "parityComboBox";
			this.parityComboBox.Size = new System.Drawing.Size(152, 21);
			this.parityComboBox.TabIndex = 20;
			// 
			// databitsComboBox
			// 
			this.databitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.databitsComboBox.Location = new System.Drawing.Point(121, 36);
			this.databitsComboBox.Name = "databitsComboBox";
			this.databitsComboBox.Size = new System.Drawing.Size(152, 21);
			this.databitsComboBox.TabIndex = 19;
			this.databitsComboBox.SelectedIndexChanged += new System.EventHandler(this.databitsComboBox_SelectedIndexChanged);
			// 
			// baudrateComboBox
			// 
			this.baudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baudrateComboBox.Location = new System.Drawing.Point(121, 8);
			this.baudrateComboBox.Name = "baudrateComboBox";
			this.baudrateComboBox.Size = new System.Drawing.Size(152, 21);
			this.baudrateComboBox.TabIndex = 18;
			// 
			// baudrateLabel
			// 
			this.baudrateLabel.Location = new System.Drawing.Point(12, 6);
			this.baudrateLabel.Name = "baudrateLabel";
			this.baudrateLabel.Size = new System.Drawing.Size(105, 26);
			this.baudrateLabel.TabIndex = 17;
			this.baudrateLabel.Text = "Baud rate:";
			this.baudrateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// autodetectCheckBox
			// 
			this.autodetectCheckBox.Checked = true;
			this.autodetectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autodetectCheckBox.Location = new System.Drawing.Point(169, 96);
			this.autodetectCheckBox.Name = "autodetectCheckBox";
			this.autodetectCheckBox.Size = new System.Drawing.Size(380, 27);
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.serialPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region #### Declare the SerialParameters specific event handlers ####

		private void SerialParameters_Load(object sender, EventArgs e)
		{
			ListSerialParameters();

			// Defaults are set after ListSerialParameters has filled the lists, so each default
			// text can match an existing item.
			baudrateComboBox.Text = "115200";
			databitsComboBox.Text = "8";
			stopbitsComboBox.Text = "1";
			// The parity default uses the same localized string as the first parity item, which
			// OnWizardNext maps to "None".
			parityComboBox.Text = Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_None");

			// Update UI text
			m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_SerialParam");
			m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_EnterParam");
			stopbitsLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_StopBits") + ":";
			parityLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_Parity") + ":";
			databitsLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_DataBits") + ":";
			baudrateLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_BaudRate") + ":";
			portLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_COMPort") + ":";
			autodetectCheckBox.Text = Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Label_AutoDetect");
		}

		/// <summary>
		/// Rebuilds the port list from PortInfo, whose three lists are read in parallel by index,
		/// and selects either the remembered port or the first one. Next is enabled only when at
		/// least one port is listed; otherwise only Back stays enabled and a warning is shown.
		/// </summary>
		private void ListComports()
		{
			try
			{
				portComboBox.Items.Clear();

				PortInfo portinfo = new PortInfo();
				System.Collections.ArrayList Ports = new System.Collections.ArrayList();
				System.Collections.ArrayList IsPortInUseByOthers = new System.Collections.ArrayList();
				System.Collections.ArrayList IsPortInUseByCurrApp = new System.Collections.ArrayList();

				portinfo.GetPortsInfo(ref Ports, ref IsPortInUseByOthers, ref IsPortInUseByCurrApp);
				for (int i = 0; i < Ports.Count; i++)
				{
					if ((bool)IsPortInUseByOthers[i])
					{
						if ((bool)IsPortInUseByCurrApp[i])
						{
							// A port flagged as used by this application gets a localized marker
							// in parentheses after the colon; other ports show only the name and
							// colon.
							portComboBox.Items.Add(Ports[i] + ": (" + Quabedor.Shared.AppCfg.Globals.GetString("APWizard_ComBox_Active") + ")");
						}
						else
						{
							portComboBox.Items.Add(Ports[i] + ":");
						}
					}
				}

				portinfo = null;

				if (portComboBox.Items.Count > 0)
				{
					if (_selectedComPort.Length == 0)
					{
						portComboBox.SelectedIndex = 0;
					}
					else
					{
						foreach (string str in portComboBox.Items)
						{
							// The remembered value keeps its colon, so "COM1:" matches "COM1:" but
							// not "COM10:"; a substring test is used so that an item with a marker
							// after the colon matches too.
							if (str.Contains(_selectedComPort))
							{
								portComboBox.SelectedItem = str;
								break;
							}
						}
						// If the remembered port is no longer listed, the first port is selected
						// instead.
						if (portComboBox.SelectedIndex == -1)
							portComboBox.SelectedIndex = 0;
					}

					// Cuts the item text back to the port name and colon: in "COM3: (marker)" the
					// colon is at index 4, so Substring(0, 5) gives "COM3:".
					_selectedComPort = portComboBox.SelectedItem.ToString();
					if (_selectedComPort.IndexOf(":") != 0)
					{
						_selectedComPort = _selectedComPort.Substring(0, _selectedComPort.IndexOf(":") + 1);
					}

					this.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);

				}
				else
				{
					// No com ports
					this.Wizard.SetWizardButtons(WizardButton.Back);
					Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("SerialParamaters_ListComPorts"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning"), "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
					portComboBox.SelectedIndex = -1;
				}
			}
			catch (Exception ex)
			{
				// A failure while listing ports is reported in a message box and leaves the items
				// and buttons as they were set before it.
				Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("PrinterModel_Load_Exception") + "(" + ex.Message + ").", Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
			}
		}

		/// <summary>
		/// Builds each parameter list as the union, without duplicates, of the values offered by
		/// every firmware whose DeviceInfo implements ISerialSupport, in the order they are first
		/// met. Any exception is ignored and leaves the lists as filled so far.
		/// </summary>
		private void ListSerialParameters()
		{
			try
			{
				ISerialSupport printer = null;

				baudrateComboBox.Items.Clear();
				databitsComboBox.Items.Clear();
				stopbitsComboBox.Items.Clear();
				parityComboBox.Items.Clear();

				foreach (SupportedDevice supportedDevice in Globals.SupportedDevices)
				{
					foreach (Firmware fw in supportedDevice.Firmwares)
					{
						if (fw.DeviceInfo is ISerialSupport)
						{
							printer = (ISerialSupport)fw.DeviceInfo;

							foreach (int baudrate in printer.Baudrates)
							{
								// FindStringExact returns -1 when no item has this text, so a
								// value offered by several firmwares is added once.
								if (baudrateComboBox.FindStringExact(baudrate.ToString()) == -1)
									baudrateComboBox.Items.Add(baudrate.ToString());
							}
							foreach (int databit in printer.Databits)
							{
								if (databitsComboBox.FindStringExact(databit.ToString()) == -1)
									databitsComboBox.Items.Add(databit.ToString());
							}
							foreach (int stopbit in printer.Stopbits)
							{
								if (stopbitsComboBox.FindStringExact(stopbit.ToString()) == -1)
									stopbitsComboBox.Items.Add(stopbit.ToString());
							}

							// Parity items are added only once, and only if some firmware supports
							// serial, so an empty parity list means no serial-capable device was
							// found.
							if (parityComboBox.Items.Count == 0)
							{
								// Sorting stays off so indices 0, 1 and 2 remain None, Even and
								// Odd, which OnWizardNext relies on.
								parityComboBox.Sorted = false;
								parityComboBox.Items.Add(Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_None"));
								parityComboBox.Items.Add(Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_Even"));
								parityComboBox.Items.Add(Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_Odd"));
								parityComboBox.SelectedText = Quabedor.Shared.AppCfg.Globals.GetString("AutoConnect_ConnectedEvent_Parity_None");
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void autodetectCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// A checked box disables manual entry; the designer starts with the box checked and
			// the panel disabled, so the two start in step.
			if (autodetectCheckBox.Checked)
			{
				serialPanel.Enabled = false;
			}
			else
			{
				serialPanel.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on every entry. When arriving back from the page named in m_NextPage,
		/// Globals.LastPage is reset to the page before this one; otherwise the page just left is
		/// remembered as the target for Back.
		/// </summary>
		private void SerialParameters_Enter(object sender, EventArgs e)
		{
			// First check to see if we went Next or Back to get here.
			if (this.Name != Globals.LastPage)
			{
				// We came from the last wizard page.
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}

			// The port list is rebuilt on each entry so that ports added or freed in the meantime
			// appear, and the wizard buttons are set again.
			ListComports();
		}

		protected override string OnWizardNext()
		{
			// Drops everything from the last colon on, so "COM3: (marker)" and "COM3:" both give
			// "COM3".
			Globals.Comport = portComboBox.Text.Substring(0, portComboBox.Text.LastIndexOf(":"));
			if (autodetectCheckBox.Checked)
			{
				// Empty strings stand for "no fixed value" when auto-detection is on.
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
				// Parity is stored as a fixed English word chosen by index, not as the localized
				// display text; with no selection, Globals.Parity keeps its earlier value.
				if (parityComboBox.SelectedIndex == 0)
				{
					Globals.Parity = "None";
				}
				else if (parityComboBox.SelectedIndex == 1)
				{
					Globals.Parity = "Even";
				}
				else if (parityComboBox.SelectedIndex == 2)
				{
					Globals.Parity = "Odd";
				}
			}

			// This line of code MUST be in every page's OnWizardNext() override.
			// It stores the current page so that the next page to be loaded (doesn't matter which one)
			// knows which page it was loaded from.
			Globals.LastPage = this.Name;

			// Set the next page name variable to track our entry on the following page. 
			m_NextPage = "AutoConnect";
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			// This line of code MUST be in every page's OnWizardBack() override.
			// It picks the page to move to from stored variable Globals.LastPage.
			return m_LastPage;
		}
		#endregion

		private void portComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the selection as the port name plus colon so that a later ListComports can
			// find it again.
			_selectedComPort = portComboBox.SelectedItem.ToString();
			if (_selectedComPort.IndexOf(":") != 0)
			{
				_selectedComPort = _selectedComPort.Substring(0, _selectedComPort.IndexOf(":") + 1);
			}
		}

		private void databitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing 7 data bits shows a localized warning but keeps the choice.
			if (databitsComboBox.SelectedItem.ToString() == "7")
			{
				CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("SerialParameters_Databits_IndexChanged"), Quabedor.Shared.AppCfg.Globals.GetString("APWizard_MsgTitle_APW"), "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
			}
		}
	}
}
