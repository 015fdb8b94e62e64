/*
 * A wizard page lists the USB printers found on the machine, filtered to one manufacturer, and
 * passes the chosen one to the rest of the wizard through the shared Globals state. On load it
 * starts a WMI watcher on device-change events. Each event, and each entry to the page, calls
 * CreatePrinterList, which moves to the UI thread, asks USBregPrinter for the current devices and,
 * if the list differs from the last one, starts an AutoConnect run over it. AutoConnect raises
 * ConnectedEvent per device, and qualifying replies become list rows until the reply count reaches
 * the device count. OnWizardNext resolves the selected row against Globals.SupportedDevices and
 * fills Globals.SelectedPrinter.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using Microsoft.Win32;

using Quabedor.Shared;
using Quabedor.Shared.CommandLineArgs;
using Quabedor.WizardTemplate;
using Quabedor.USBAutoConnect;
using nsDeviceInfoCollector = Quabedor.DeviceInfoCollector;


namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Wizard page whose rows each carry a ConnectedEventArgs in their Tag, which OnWizardNext
	/// reads back.
	/// </summary>
	public class USBPrinterModel : InteriorWizardPage
	{
		/// <summary>
		/// Current scan, or null when none is running; only AutoConnectStart sets it and only
		/// AutoConnectStop clears it.
		/// </summary>
		private Quabedor.USBAutoConnect.AutoConnect _autoconnect;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader WindowsPrinterNameCol;
		private System.Windows.Forms.ListView printersListView;
		private System.Windows.Forms.ColumnHeader ModelCol;
		/// <summary>
		/// Page name returned by OnWizardBack; set in PrinterModel_Enter or by OnWizardBack itself
		/// for serial connections.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Empty until a successful OnWizardNext sets it to "FinishedPage"; PrinterModel_Enter
		/// compares against it to tell a return from the next page.
		/// </summary>
		private string m_NextPage = "";
		/// <summary>
		/// Replies received since the last scan started; reset in CreatePrinterList and compared
		/// with SaveUSBDevices.Count to detect the end of a scan.
		/// </summary>
		private int _nConnectedEventCnt = 0;
		/// <summary>
		/// Device list of the last scan started; null forces the next CreatePrinterList to rescan
		/// even if the device list has not changed.
		/// </summary>
		private ArrayList SaveUSBDevices = null;

		private System.Management.ManagementEventWatcher watcher;
		private System.Windows.Forms.ColumnHeader FirmwareCol;

		private delegate void ConnectedEventDelegate(object sender, ConnectedEventArgs e);
		private delegate void CreatePrinterListDelegate();

		public USBPrinterModel()
		{

			InitializeComponent();

		}

		/// <summary>
		/// The watcher and the scan are stopped whether or not disposing is true; only the designer
		/// components depend on it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (watcher != null)
			{
				// Detached before Stop so that a late device-change event does not reach
				// CreatePrinterList during teardown.
				watcher.EventArrived -= new EventArrivedEventHandler(DiskEventArrived);
				watcher.Stop();
			}

			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			AutoConnectStop();

			base.Dispose( disposing );
		}

		#region Class Methods

		private void InitializeComponent()
		{
			this.printersListView = new System.Windows.Forms.ListView();
			this.ModelCol = new System.Windows.Forms.ColumnHeader();
			this.FirmwareCol = new System.Windows.Forms.ColumnHeader();
			this.WindowsPrinterNameCol = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "USB printers";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select your USB printer from the list.";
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
			// printersListView
			// 
			this.printersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModelCol,
            this.FirmwareCol,
            this.WindowsPrinterNameCol});
			this.printersListView.FullRowSelect = true;
			this.printersListView.GridLines = true;
			this.printersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.printersListView.Location = new System.Drawing.Point(39, 128);
			this.printersListView.MultiSelect = false;
			this.printersListView.Name = "printersListView";
			this.printersListView.Size = new System.Drawing.Size(456, 136);
			this.printersListView.TabIndex = 9;
			this.printersListView.UseCompatibleStateImageBehavior = false;
			this.printersListView.View = System.Windows.Forms.View.Details;
			this.printersListView.SelectedIndexChanged += new System.EventHandler(this.printersListView_SelectedIndexChanged);
			// 
			// ModelCol
			// 
			this.ModelCol.Text = "Model";
			this.ModelCol.Width = 140;
			// 
			// FirmwareCol
			// 
			this.FirmwareCol.Text = "Firmware";
			this.FirmwareCol.Width = 120;
			// 
			// WindowsPrinterNameCol
			// 
			this.WindowsPrinterNameCol.Text = "Windows Printer Name";
			this.WindowsPrinterNameCol.Width = 190;
			// 
			// USBPrinterModel
			// 
			this.Controls.Add(this.printersListView);
			this.Name = "USBPrinterModel";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.PrinterModel_Load);
			this.Enter += new System.EventHandler(this.PrinterModel_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.printersListView, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The query has no filter, so any device arrival or removal triggers a rescan. If WMI
		/// cannot start, the exception is swallowed and the page still scans each time it is
		/// entered.
		/// </summary>
		private void PrinterModel_Load(object sender, System.EventArgs e)
		{
			try
			{
				WqlEventQuery query = new WqlEventQuery("Select * from Win32_DeviceChangeEvent");
				watcher = new ManagementEventWatcher(query);
				watcher.EventArrived += new System.Management.EventArrivedEventHandler(DiskEventArrived);
				watcher.Start();
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Runs on the watcher's thread; CreatePrinterList does the marshaling to the UI thread.
		/// </summary>
		private void DiskEventArrived(object sender, EventArrivedEventArgs e)
		{
			CreatePrinterList();
		}


		private void CreatePrinterList()
		{
			lock (this)
			{
				// A call from a non-UI thread only queues itself with BeginInvoke and returns; the
				// scan runs during the queued call on the UI thread.
				if (this.InvokeRequired)
				{
					CreatePrinterListDelegate d = new CreatePrinterListDelegate(CreatePrinterList);
					this.BeginInvoke(d);
				}
				else
				{
					USBregPrinter USBregPrinter = new USBregPrinter();
					if (CommandLineArg.IndexOf("USBDIAGS") >= 0)
						MessageBox.Show("Begin to detect USB printer");

					ArrayList UsbDevices = USBregPrinter.GetConnectedUsbDevices();

					// Lists are compared position by position on WindowsPrinterName only. Saved
					// [A,B] against new [A,B] returns at i = 1 without touching the list; new
					// [B,A] breaks at i = 0 and rescans. A different count always rescans.
					if (SaveUSBDevices != null && SaveUSBDevices.Count == UsbDevices.Count)
					{
						// Both lists empty: nothing changed, so the warning is not shown again for
						// every device event.
						if (UsbDevices.Count == 0)
							return;
						for (int i = 0; i < SaveUSBDevices.Count; i++)
						{
							if (((ConnectedEventArgs)SaveUSBDevices[i]).WindowsPrinterName != ((ConnectedEventArgs)UsbDevices[i]).WindowsPrinterName)
								break;
							if (i == SaveUSBDevices.Count - 1)
								return;
						}
					}

					// Saved before the scan starts because ConnectedEvent uses its Count as the
					// number of replies to wait for.
					SaveUSBDevices = UsbDevices;


					printersListView.Items.Clear();
					// Forces the cleared list to repaint before the scan, which may take a while.
					printersListView.Update();
					if (UsbDevices.Count != 0)
					{
						this.Cursor = Cursors.WaitCursor;

						// Reset before AutoConnectStart so replies of the new run are counted from
						// zero.
						_nConnectedEventCnt = 0;

						if (CommandLineArg.IndexOf("USBDIAGS") >= 0)
							MessageBox.Show("Begin to send command to check printer information");

						AutoConnectStart(UsbDevices);

					}
					else
					{
						// No devices: any running scan is stopped and the cursor restored before
						// warning.
						AutoConnectStop();
						this.Cursor = Cursors.Default;
						MessageBox.Show(this, "No printer found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}

		/// <summary>
		/// Both branches stop the previous scan first, so at most one AutoConnect is subscribed.
		/// Only in diagnostics mode are exceptions caught and shown; otherwise they reach the
		/// caller on the UI thread.
		/// </summary>
		private void AutoConnectStart(ArrayList pArray)
		{
			if (CommandLineArg.IndexOf("USBDIAGS") >= 0)
			{
				try
				{
					AutoConnectStop();
					_autoconnect = new AutoConnect(pArray);
					_autoconnect.ConnectedEvent += new ConnectedEventHandler(_autoconnect_ConnectedEvent);
					_autoconnect.Run();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				AutoConnectStop();

				_autoconnect = new AutoConnect(pArray);
				_autoconnect.ConnectedEvent += new ConnectedEventHandler(_autoconnect_ConnectedEvent);
				_autoconnect.Run();
			}
		}

		/// <summary>
		/// Does nothing when no scan is active, so callers may call it more than once.
		/// </summary>
		private void AutoConnectStop()
		{
			if (_autoconnect != null)
			{
				_autoconnect.ConnectedEvent -= new ConnectedEventHandler(_autoconnect_ConnectedEvent);
				_autoconnect.Dispose();
				_autoconnect = null;
			}
		}

		/// <summary>
		/// The current scan is captured before queuing; when the queued call runs it is dropped if
		/// the scan has since been stopped or replaced, so replies from an old run neither add rows
		/// nor advance the new run's count.
		/// </summary>
		private void _autoconnect_ConnectedEvent(object sender, ConnectedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				ConnectedEventDelegate d = new ConnectedEventDelegate(ConnectedEvent);
				AutoConnect source = _autoconnect;

				this.BeginInvoke((MethodInvoker)delegate
				{
					if (source != null && source == _autoconnect)
						d(sender, e);
				});
				return;
			}

			ConnectedEvent(sender, e);
		}


		/// <summary>
		/// Every reply counts toward completion, connected or not; a row is added only for a
		/// connected device whose firmware USBEnabled reports as enabled. The Tag holds a new
		/// ConnectedEventArgs built from e.
		/// </summary>
		private void ConnectedEvent(object sender, ConnectedEventArgs e)
		{
			_nConnectedEventCnt++;

			if (e.Connected)
			{
				if (CommandLineArg.IndexOf("USBDIAGS") >= 0)
				{
					MessageBox.Show(e.PrinterInfo);
					MessageBox.Show("Detected printer name: " + e.WindowsPrinterName);
					MessageBox.Show("Detected printer model: " + e.Model);
					MessageBox.Show("Detected printer firmware: " + e.Firmware);
					MessageBox.Show("Detected printer serial number: " + e.SerialNo);
				}
				Quabedor.Shared.USBEnabled usbenabled = new Quabedor.Shared.USBEnabled(e.Firmware);
				if (usbenabled.Enabled)
				{
					this.printersListView.Items.Add(new ListViewItem(new string[] { e.Model, e.Firmware, e.WindowsPrinterName }));
					printersListView.Items[printersListView.Items.Count - 1].Tag = new ConnectedEventArgs(e);
				}
			}

			// The scan ends when replies equal devices. Example: 3 devices, 2 connected, 1
			// enabled: after the third reply the cursor is restored and one row remains, so no
			// warning appears.
			if (SaveUSBDevices.Count == _nConnectedEventCnt)
			{
				this.Cursor = Cursors.Default;
				if (printersListView.Items.Count == 0)
				{
					MessageBox.Show(this, "No printer found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}


		/// <summary>
		/// Returning null or this.Name keeps the wizard on this page; the page advances only when
		/// every step below succeeds and m_NextPage is returned.
		/// </summary>
		protected override string OnWizardNext()
		{
			ConnectedEventArgs usbConnArgs = null;

			// Stopped first so that no late reply changes the list while the selection is read.
			AutoConnectStop();

			// go through all the selected indexes
			// there should only be 1 index at most, because we're only allow
			// single selection in our list view
			foreach (int selectedIndex in printersListView.SelectedIndices)
			{
				// ConnectionType is set only when a row is selected; MultiSelect is false, so the
				// loop runs at most once.
				Globals.ConnectionType = CommType.USB;
				usbConnArgs = (ConnectedEventArgs)(printersListView.Items[selectedIndex].Tag);
			}

			if (usbConnArgs == null)
			{
				// they must not have selected a printer, so we'll just stay
				// here until they select a printer to add, or choose Cancel
				// to exit the wizard
				return null;
			}
			else
			{
				Globals.LastPage = this.Name;

				// Exact model match; if none matches, Globals.SelectedModel keeps whatever value
				// it had before.
				foreach (nsDeviceInfoCollector.SupportedDevice sd in Globals.SupportedDevices)
				{
					if (sd.Model.Equals(usbConnArgs.Model))
					{
						Globals.SelectedModel = sd;
						break; // found it
					}
				}

				Globals.DeviceId = usbConnArgs.SerialNo;

				Globals.SelectedPrinter = new SelectedPrinterInfo();

				try
				{
					bool alreadyManaged = false;
					// Each stored signature equal to the serial number prompts the user; No leaves
					// the page in place at once, Yes marks the device as already managed and the
					// loop goes on.
					foreach (string sig in Globals.Signatures)
					{
						if (Globals.DeviceId == sig)
						{



							string Question = "This printer is already managed by PrintSet.\nWould you like to connect to it using the new connection parameters?";

							DialogResult result = MessageBox.Show(Question, "Printer already managed by PrintSet", MessageBoxButtons.YesNo);

							if (result == DialogResult.Yes)
							{
								alreadyManaged = true;
							}
							else
							{
								return null;
							}

						}
					}

					// see if we have already defined the supported device
					foreach (nsDeviceInfoCollector.Firmware fw in Globals.SelectedModel.Firmwares)
					{
						if (fw.DeviceInfo.Firmware == usbConnArgs.Firmware)
						{
							Globals.SelectedPrinter.DeviceInfo = fw.DeviceInfo;
							break;
						}
					}

					// if the supported device is not defined, then we need to create an alias for it
					if (Globals.SelectedPrinter.DeviceInfo == null)
					{

						if (nsDeviceInfoCollector.AliasFactory.CanCreateAlias(usbConnArgs.Firmware, Globals.SelectedModel.Model, Globals.SupportedDevices))
						{
							Globals.SelectedPrinter.DeviceInfo = nsDeviceInfoCollector.AliasFactory.CreateAlias(usbConnArgs.Firmware, Globals.SelectedModel.Model, Globals.SupportedDevices);
						}
						else
						{
							MessageBox.Show(this, "Error: Can't create an alias for this firmware (" + usbConnArgs.Firmware + ").", "Error");
							return this.Name; // stay on this page
						}

					}

					// The firmware prefix selects a family code; later tests overwrite earlier
					// ones, so "IPL 2.0" gives "IPL" and an unmatched firmware leaves the code
					// empty.
					string fw1 = "";
					if (usbConnArgs.Firmware.StartsWith("Fingerprint") || usbConnArgs.Firmware.StartsWith("FP")) fw1 = "FP";
					if (usbConnArgs.Firmware.StartsWith("IPL")) fw1 = "IPL";
					if (usbConnArgs.Firmware.StartsWith("DaldeBex")) fw1 = "DALDEBEX";
					if (usbConnArgs.Firmware.StartsWith("ESC/P")) fw1 = "ESCP";

					// The VID/PID and CPU lookup needs model, serial number and family code; if
					// any is empty both values are cleared.
					if (usbConnArgs.Model != "" && usbConnArgs.SerialNo != "" && fw1 != "")
					{
						Quabedor.Shared.UsbRegPrinter usbRegPrinter = new Quabedor.Shared.UsbRegPrinter();
						string VidPid, CPU;
						usbRegPrinter.GetVidPidAndCPU(usbConnArgs.Model, fw1, usbConnArgs.SerialNo, out VidPid, out CPU);
						usbConnArgs.VidPid = VidPid;
						usbConnArgs.CPU = CPU;
					}
					else
					{
						usbConnArgs.VidPid = "";
						usbConnArgs.CPU = "";
					}
					// The connection info is keyed by the Windows printer name and carries the
					// values found above.
					Globals.SelectedPrinter.ConnectionInfo = new USBInfo(usbConnArgs.WindowsPrinterName);
					((USBInfo)Globals.SelectedPrinter.ConnectionInfo).CPU = usbConnArgs.CPU;
					((USBInfo)Globals.SelectedPrinter.ConnectionInfo).VidPid = usbConnArgs.VidPid;

					Globals.LastPage = this.Name;
					Globals.SelectedPrinter.ManagedDevice = alreadyManaged;
					Globals.SelectedPrinter.Signature = Globals.DeviceId;
					// Any exception in the steps above is caught below and keeps the page, so
					// m_NextPage is set only on full success.
					m_NextPage = "FinishedPage";

				}
				catch (Exception e)
				{
					MessageBox.Show(this, "Could not add printer (" + e.Message + ").", "Error");
					return null; // stay on this page
				}

			}

			return m_NextPage;
		}

		/// <summary>
		/// Serial connections go back to the cable page; for other types the target set by
		/// PrinterModel_Enter is kept.
		/// </summary>
		protected override string OnWizardBack()
		{
			AutoConnectStop();
			switch (Globals.ConnectionType)
			{
				case CommType.Serial:
					m_LastPage = "SerialCableInfo";
					break;
				case CommType.Network:
					break;
			}
			return m_LastPage;
		}

		private void PrinterModel_Enter(object sender, System.EventArgs e)
		{
			// A scan stopped by leaving the page is run again when the page is entered.
			if (_autoconnect == null && SaveUSBDevices != null && SaveUSBDevices.Count != 0)
				SaveUSBDevices = null;
			// Because CreatePrinterList returns early on an unchanged list, the reset above is
			// what lets an interrupted scan run again.
			CreatePrinterList();
			// On arrival from a page other than the next page, that page becomes the back target;
			// when Globals.LastPage names the next page, it is restored to the stored back target
			// instead.
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			// make sure the Next button is disabled
			// if no printer is selected
			if (printersListView.SelectedItems.Count != 0)
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			else
				this.Wizard.SetWizardButtons(WizardButton.Back);
		}

		#endregion


		#region Control Event Handlers

		private void moreinfoButton_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Link to Help or to Product site", "Info");
		}

		private void printersListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// enable the Next button, but only if a printer is selected
			if (printersListView.SelectedItems.Count != 0)
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			else
				this.Wizard.SetWizardButtons(WizardButton.Back);
		}

		#endregion
	}




	/// <summary>
	/// Gathers printer data from SetupAPI, WMI and the registry; it holds no state between calls.
	/// </summary>
	public class USBregPrinter
	{
		#region Constructor

		public USBregPrinter()
		{
		}

		/// <summary>
		/// Reads ParentIdPrefix from the USB enumeration key for VidPid and CPU, then looks for a
		/// spooler printer whose PnPData DeviceInstanceId contains that prefix; the first match
		/// supplies both outputs. Any failure leaves both outputs empty.
		/// </summary>
		public void GetUsbPrinter(string VidPid,
			string CPU,
			out string WindowsPrinterName,
			out string PrinterDriverName)
		{

			WindowsPrinterName = string.Empty;
			PrinterDriverName = string.Empty;

			try
			{
				string PrinterRegNode = @"SYSTEM\CurrentControlSet\Enum\USB\" + VidPid + @"\" + CPU;

				RegistryKey PrinterRegKey;
				try
				{
					PrinterRegKey = Registry.LocalMachine.OpenSubKey(PrinterRegNode);
				}
				catch
				{
					return;
				}


				string PrinterParentIdPrefix = string.Empty;
				try
				{
					// A missing value throws here, is swallowed, and the empty prefix ends the
					// search below.
					PrinterParentIdPrefix = PrinterRegKey.GetValue("ParentIdPrefix").ToString().ToUpper();
				}
				catch
				{
				}

				if (PrinterParentIdPrefix.Length == 0)
				{
					return;
				}

				try
				{
					using (RegistryKey PrinterName = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Print\Printers"))
					foreach (string suKey in PrinterName.GetSubKeyNames())
					{
						try
						{
							string PrtPnPData = string.Empty;

							try
							{
								using (RegistryKey PnPDataKey = PrinterName.OpenSubKey(suKey + @"\PnPData"))
									PrtPnPData = PnPDataKey.GetValue("DeviceInstanceId").ToString();
							}
							catch
							{
							}

							if (PrtPnPData.Length == 0)
							{
								continue;
							}

							// Case-insensitive; the prefix must occur after the first character of
							// the instance id to count as a match.
							if (PrtPnPData.ToUpper().IndexOf(PrinterParentIdPrefix) > 0)
							{
								using (RegistryKey PrinterKey = PrinterName.OpenSubKey(suKey))
								{
									WindowsPrinterName = PrinterKey.GetValue("Name").ToString();
									PrinterDriverName = PrinterKey.GetValue("Printer Driver").ToString();
								}
								return;
							}
						}
						catch (Exception)
						{
						}
					}
				}
				catch
				{
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A subkey matches when its name contains both VidPid and CPU, case-insensitively and
		/// after position 0; it counts as connected only if its "#\Control" subkey has Linked equal
		/// to "1". Any exception yields false.
		/// </summary>
		public bool IsConnected(string VidPid, string CPU)
		{
			const string subkey64 = @"SYSTEM\CurrentControlSet\Control\DeviceClasses\{a5dcbf10-6530-11d2-901f-00c04fb951ed}";
			try
			{
				RegistryKey PrinterRegKey;
				RegistryKey PrinterRegKey1 = Registry.LocalMachine.OpenSubKey(subkey64);
				string[] PrinterUsbPrt = PrinterRegKey1.GetSubKeyNames();

				using (PrinterRegKey1)
				for (int i = 0; i <= PrinterUsbPrt.GetUpperBound(0); i++)
				{
					if (PrinterUsbPrt[i].ToUpper().IndexOf(VidPid.ToUpper()) > 0 && PrinterUsbPrt[i].ToUpper().IndexOf(CPU.ToUpper()) > 0)
					{
						try
						{
							using (PrinterRegKey = PrinterRegKey1.OpenSubKey(PrinterUsbPrt[i] + @"\#\Control"))
							if (PrinterRegKey.GetValue("Linked").ToString().Equals("1"))
							{
								return true;
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// First pass: SetupAPI over present USBPRINT devices collects USB port names whose
		/// manufacturer or hardware id names the vendor. Second pass: WMI printers that are online,
		/// have a DeviceID and use one of those ports become entries with empty VidPid and CPU, the
		/// DeviceID as name and the driver name as model.
		/// </summary>
		public ArrayList GetConnectedUsbDevices()
		{
			ArrayList ConnectedUsbDevices = new ArrayList();
			ArrayList IntermecPorts = new ArrayList();

			// A null class GUID with DIGCF_ALLCLASSES selects devices by the USBPRINT enumerator
			// across all setup classes; DIGCF_PRESENT limits them to attached ones.
			IntPtr DeviceInfoSet = SetupDiGetClassDevs(IntPtr.Zero, "USBPRINT", IntPtr.Zero, DIGCF_PRESENT | DIGCF_ALLCLASSES);
			// A zero handle is treated as failure and thrown to the caller.
			if (DeviceInfoSet == IntPtr.Zero)
			{
				throw new System.Exception("Failed to get device information");
			}

			try
			{
				// An exception from a helper, such as an unopenable device key, ends the
				// enumeration while keeping the ports found so far; the finally always frees the
				// set.
				try
				{
					// prepare for iteration through all devices in the result set
					int DeviceIndex = 0;
					while (true)
					{
						// get the device information data for each matching device
						SP_DEVINFO_DATA DeviceInfoData = new SP_DEVINFO_DATA();
						// SetupAPI requires cbSize to equal the structure size before each call.
						DeviceInfoData.cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
						bool Success = SetupDiEnumDeviceInfo(DeviceInfoSet, DeviceIndex, ref DeviceInfoData);
						if (Success == false)
						{
							// ran out of devices
							break;
						}

						// find out if a regular printer is attached
						DeviceInfo DeviceInfo = new DeviceInfo();
						DeviceInfo.portName = GetDevicePortName(DeviceInfoSet, DeviceInfoData);
						DeviceInfo.pnpID = GetDevicePNPID(DeviceInfoSet, DeviceInfoData);
						DeviceInfo.mfg = GetDeviceMFG(DeviceInfoSet, DeviceInfoData);
						// The "USB" prefix test ignores case; the manufacturer test is exact and
						// the hardware id test is case-sensitive.
						if (DeviceInfo.portName.ToString().ToUpper().StartsWith("USB") == true)
						{
							if (DeviceInfo.mfg == "Intermec" || DeviceInfo.pnpID.Contains("Intermec"))
							{
								string s = DeviceInfo.portName;
								IntermecPorts.Add(s);
							}
						}
						DeviceIndex += 1;
					}
				}
				catch
				{
				}
			}
			finally
			{
				SetupDiDestroyDeviceInfoList(DeviceInfoSet);
			}
			// A printer whose property is missing throws on ToString inside the try and is
			// skipped; the others are still processed.
			using (ManagementObjectSearcher Search = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_Printer"))
			using (ManagementObjectCollection WmiPrinters = Search.Get())
			foreach (ManagementObject WmiPrtName in WmiPrinters)
			using (WmiPrtName)
			{
				try
				{
					string DeviceID, PortName, DriverName, WorkOffLine;
					DeviceID = WmiPrtName["DeviceID"].ToString();
					PortName = WmiPrtName["PortName"].ToString();
					DriverName = WmiPrtName["DriverName"].ToString();
					WorkOffLine = WmiPrtName["WorkOffLine"].ToString();

					// WorkOffLine is compared to the string form of a boolean, so only printers
					// reported online are kept.
					if (PortName.StartsWith("USB") && WorkOffLine == "False" && DeviceID.Length != 0)
					{
						bool Found = false;

						// Exact string comparison against the port names gathered in the first
						// pass.
						for (int i = 0; i < IntermecPorts.Count; i++)
						{
							if (IntermecPorts[i].ToString() == PortName)
							{
								Found = true;
								break;
							}
						}
						if (Found)
						{
							ConnectedEventArgs connectedUsbDevice = new ConnectedEventArgs();
							connectedUsbDevice.VidPid = "";
							connectedUsbDevice.CPU = "";
							connectedUsbDevice.WindowsPrinterName = DeviceID;
							connectedUsbDevice.Model = DriverName;
							if (CommandLineArg.IndexOf("USBDIAGS") >= 0)
								MessageBox.Show("Detected printer: " + connectedUsbDevice.WindowsPrinterName);
							ConnectedUsbDevices.Add(connectedUsbDevice);
						}
					}
				}
				catch
				{
				}
			}

			return ConnectedUsbDevices;
		}

		/// <summary>
		/// Throws only when the device key cannot be opened; a failed value query is swallowed and
		/// the buffer, possibly empty, is returned.
		/// </summary>
		private static String GetDevicePortName(IntPtr pDevInfoSet, SP_DEVINFO_DATA deviceInfoData)
		{
			// open a registry key for device-specific configuration information
			IntPtr hDeviceRegistryKey = SetupDiOpenDevRegKey(pDevInfoSet, ref deviceInfoData, DICS_FLAG_GLOBAL, 0, DIREG_DEV, KEY_QUERY_VALUE);
			if (hDeviceRegistryKey == IntPtr.Zero || hDeviceRegistryKey == new IntPtr(-1))
			{
				throw new System.Exception("Failed to open a registry key for device-specific configuration information");
			}

			StringBuilder PropertyBuffer = new StringBuilder(256);
			try
			{
				// query port name value
				uint RegType;
				uint RequiredSize = (uint)PropertyBuffer.Capacity;
				int Status = RegQueryValueEx(hDeviceRegistryKey, "PortName", 0, out RegType, PropertyBuffer, ref RequiredSize);
				if (Status != 0) // ERROR_SUCCESS = 0
				{
					throw new System.Exception("Can not read registry value PortName for device " + deviceInfoData.ClassGuid);
				}
			}
			catch
			{
			}
			finally
			{
				// close the registry key
				RegCloseKey(hDeviceRegistryKey);
			}
			return PropertyBuffer.ToString();
		}

		/// <summary>
		/// Every failure is caught right here, so the caller gets an empty string rather than an
		/// exception.
		/// </summary>
		private static string GetDevicePNPID(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
		{
			StringBuilder PropertyBuffer = new StringBuilder(256);
			uint RegistryDataType;
			uint RequiredSize;

			try
			{
				uint PropertyBufferSize = (uint)PropertyBuffer.Capacity;
				bool Success = SetupDiGetDeviceRegistryProperty(hDeviceInfoSet, ref deviceInfoData, SPDRP_HARDWAREID, out RegistryDataType, PropertyBuffer, PropertyBufferSize, out RequiredSize);
				if (Success == false)
				{
					throw new System.Exception("Can not read registry value PNPID/HardwareID for device " + deviceInfoData.ClassGuid);
				}
			}
			catch
			{
			}
			return PropertyBuffer.ToString();
		}

		/// <summary>
		/// Same pattern as GetDevicePNPID for the manufacturer property: failures return an empty
		/// string.
		/// </summary>
		private static string GetDeviceMFG(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
		{
			StringBuilder PropertyBuffer = new StringBuilder(256);
			uint RegistryDataType;
			uint RequiredSize;

			try
			{
				uint PropertyBufferSize = (uint)PropertyBuffer.Capacity;
				bool Success = SetupDiGetDeviceRegistryProperty(hDeviceInfoSet, ref deviceInfoData, SPDRP_MFG, out RegistryDataType, PropertyBuffer, PropertyBufferSize, out RequiredSize);
				if (Success == false)
				{
					throw new System.Exception("Can not read registry value MFG for device " + deviceInfoData.ClassGuid);
				}
			}
			catch
			{
			}
			return PropertyBuffer.ToString();
		}
		#endregion

		// Structure to save relevant printer data
		public struct DeviceInfo
		{
			/// <summary>
			/// Compared with the WMI PortName, so both must use the same spelling.
			/// </summary>
			public string portName;
			public string decsription;
			public string pnpID;
			public string mfg;
		}

		#region DLL Imports
		// device information set flags
		const uint DIGCF_PRESENT = 0x00000002;
		const uint DIGCF_DEVICEINTERFACE = 0x00000010;
		const uint DIGCF_ALLCLASSES = 0x00000004;

		// registry properties
		const uint SPDRP_DEVICEDESC = 0x00000000;
		const uint SPDRP_HARDWAREID = 0x00000001;
		const uint SPDRP_MFG = 0x0000000B;

		// registry key parameters
		const uint DICS_FLAG_GLOBAL = 0x00000001;
		const uint DIREG_DEV = 0x00000001;
		const uint KEY_QUERY_VALUE = 0x0001;

		[DllImport("setupapi.dll", SetLastError = true)]
		private static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, string Enumerator, IntPtr hParent, uint nFlags);

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint property, out uint propertyRegDataType, StringBuilder propertyBuffer, uint propertyBufferSize, out uint requiredSize);

		[DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList")]
		private static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

		[DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo")]
		private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex, ref SP_DEVINFO_DATA DeviceInterfaceData);

		[DllImport("Setupapi", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern IntPtr SetupDiOpenDevRegKey(IntPtr hDeviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint scope, uint hwProfile, uint parameterRegistryValueKind, uint samDesired);

		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, int lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

		[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		private static extern int RegCloseKey(IntPtr hKey);

		[DllImport("kernel32.dll")]
		private static extern int GetLastError();

		// SP_DEVINFO_DATA, device information structure
		private struct SP_DEVINFO_DATA
		{
			/// <summary>
			/// Must be set to Marshal.SizeOf of this structure before it is passed to
			/// SetupDiEnumDeviceInfo.
			/// </summary>
			public int cbSize;
			public Guid ClassGuid;
			public int DevInst;
			public IntPtr Reserved;
		}
		#endregion
	}
}
