/*
 * Partial definition of the main window: it declares the form's fields, builds its controls and
 * subscribes it to events from the tree, list view, toolbar, device system and device layer. It
 * also keeps an SNMP watcher on the selected device while that device is reached over the network.
 * When the watcher reports a change in secure-channel status, the user is asked on the UI thread
 * whether to reconnect. The reconnect path reads the device's network settings into four shared
 * fields, may ask for printer login details, picks the matching interface and switches the device
 * connection. Disposing the form stops the watcher.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Quabedor.Communication.Discovery;

namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region MyVariables
		/// <summary>
		/// Each row pairs a toolbar button name with the numeric language code string stored in
		/// column 1.
		/// </summary>
		string[,] languagesArray = {{"btnEnglish", "1033"}, {"btnGerman", "1031"}, {"btnSimlifiedChinese", "2052"}, {"btnTraditionalChinese", "1028"}, {"btnSpanish", "1034"}, 
									{"btnFrench", "1036"}, {"btnKorean", "1042"}, {"btnItalian", "1040"}, {"btnPortuguese", "2070"}, {"btnRussian", "1049"}, {"btnJapanese", "1041"}, {"btnThai", "1054"}}; 

		#region Utility Items
		/// <summary>
		/// Created by StartPollingDeviceManagement and released by StopPollingDeviceManagement; it
		/// is null whenever no network device is being watched.
		/// </summary>
		private Quabedor.Communication.Discovery.SnmpDeviceManagementManager _snmpDeviceManagement;
		#endregion
		
		#region Setting Items
		/// <summary>
		/// Key passed to myHcdInfo.getHcdDevice by every device lookup in this part of the class,
		/// so the polling, reconnect and extract methods all act on the device this field names at
		/// the moment they run.
		/// </summary>
		string currentDeviceID = "";
		string oldConnection = "";
		/// <summary>
		/// The four NetworkInfo fields are filled by ExtractNetworkConnectionInfo and read by
		/// RefreshNetworkConnection to pick the interface to reconnect on. A field is only
		/// overwritten when the device reports that interface, so otherwise it keeps a value from
		/// an earlier call or stays null.
		/// </summary>
		private Quabedor.Shared.NetworkInfo _ipv4NetworkInfo;
		private Quabedor.Shared.NetworkInfo _ipv6NetworkInfo;
		private Quabedor.Shared.NetworkInfo _ipv4WirelessInfo;
		private Quabedor.Shared.NetworkInfo _ipv6WirelessInfo;
		#endregion

		#region HCD variables
		/// <summary>
		/// Set to this form in the constructor.
		/// </summary>
		private Form _currentForm = null;
		private Stack _forms = new Stack();
		/// <summary>
		/// Filled in the constructor from HCDCoreInfo.Instance(); the null check in
		/// StartPollingDeviceManagement covers any call made before that.
		/// </summary>
		private Quabedor.HCD.Core.HCDCoreInfo myHcdInfo = null;

		Color ForeColorHighlighted = System.Drawing.Color.DarkGray;
		Color ForeColorNoHighlighted = System.Drawing.Color.Black;
		#endregion
		
		#region Controls variables
		/// <summary>
		/// The controls declared below are created in the constructor before InitializeComponent
		/// runs, and their event handlers are attached at the end of the constructor.
		/// </summary>
		private Button saveButton;
		private Button cancelButton;
		private Button saveSetupButton;
		private Button cancelSetupButton;
		private Button saveEditButton;
		private Button cancelEditButton;
		private Button saveExportButton;
		
		private RadioButton radioBtnUSB;
		private RadioButton radioBtnSerial;
		private RadioButton radioBtnWireless;
		private RadioButton radioBtnEthernet;
		
		private Label setupLabel1;
		private Label setupLabel2;
		
		private Label editLabel1;
		private Label editLabel2;
		private Label exportLabel;

		private Label firmwareFileLabel;
		private Label generalSettingFileLabel1;
		private Label generalSettingFileLabel2;
		private Label specificSettingFileLabel;

		private TextBox firmwareFile;
		private ListBox specificSettingFiles;

		private Button firmwareBrowseButton;
		private DataGridView editSettingTable;

		private RichTextBox commWindow;
		private TextBox messageBox;
		#endregion
		
		#region Display var
		/// <summary>
		/// The strError, strCaption and strButton fields start empty and are set to empty again in
		/// the constructor.
		/// </summary>
		private string strError1 = "";
		private string strError2 = "";
		private string strError3 = "";
		private string strError4 = "";
		private string strError5 = "";
		private string strError6 = "";
		private string strError7 = "";
		private string strError8 = "";
		private string strError9 = "";
		private string strError10 = "";
		private string strCaption1 = "";
		private string strCaption2 = "";
		private string strCaption3 = "";
		private string strButton = "";
		#endregion

		#region EditableTable var
		/// <summary>
		/// Untyped lists used with the editable setting table.
		/// </summary>
		ArrayList specificSettingKey = new ArrayList();
		ArrayList nodeKey = new ArrayList();
		#endregion
		
		#endregion

		#region MainForm Vars
		private IContainer components;
		public UltraToolbarsManager ultraToolbarsManager1;
		private QuabedorListview quabedorListview1;
		private QuabedorTree quabedorTree1;
		#endregion
		
		#region MyMainForm
		/// <summary>
		/// Holds the most recently constructed MainForm, so GetMainForm returns null until the
		/// constructor has run and the newest instance afterwards.
		/// </summary>
		private static MainForm _mainForm;
		public static MainForm GetMainForm()
		{
			return _mainForm;
		}
		#endregion

		#region MyMainFormInit
		/// <summary>
		/// The constructor runs in a fixed order: create the controls, publish the static instance,
		/// run InitializeComponent, fetch the HCD core object, then attach handlers. The tree and
		/// list view must exist before their handlers are attached, because InitializeComponent is
		/// what creates them. The HcdDevice events are static, so every MainForm built adds its own
		/// handlers to them.
		/// </summary>
		public MainForm()
		{
			#region Instantiate Components

			this.saveButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			
			this.saveSetupButton = new System.Windows.Forms.Button();
			this.cancelSetupButton = new System.Windows.Forms.Button();

			this.saveEditButton = new System.Windows.Forms.Button();
			this.cancelEditButton = new System.Windows.Forms.Button();

			this.saveExportButton = new System.Windows.Forms.Button();

			this.radioBtnUSB = new System.Windows.Forms.RadioButton();
			this.radioBtnSerial = new System.Windows.Forms.RadioButton();
			this.radioBtnWireless = new System.Windows.Forms.RadioButton();
			this.radioBtnEthernet = new System.Windows.Forms.RadioButton();
		    
			this.setupLabel1 = new System.Windows.Forms.Label();
			this.setupLabel2 = new System.Windows.Forms.Label();

			this.editLabel1 = new System.Windows.Forms.Label();
			this.editLabel2 = new Label();
			this.exportLabel = new System.Windows.Forms.Label();

			this.firmwareFileLabel = new System.Windows.Forms.Label();
			this.generalSettingFileLabel1 = new System.Windows.Forms.Label();
			this.generalSettingFileLabel2 = new System.Windows.Forms.Label();
			this.specificSettingFileLabel = new System.Windows.Forms.Label();

			this.firmwareFile = new System.Windows.Forms.TextBox();
			this.specificSettingFiles = new System.Windows.Forms.ListBox();

			this.firmwareBrowseButton = new System.Windows.Forms.Button();
			this.editSettingTable = new System.Windows.Forms.DataGridView();

			this.commWindow = new System.Windows.Forms.RichTextBox();
			this.messageBox = new System.Windows.Forms.TextBox();

			this.strError1 = "";
			this.strError2 = "";
			this.strError3 = "";
			this.strError4 = "";
			this.strError5 = "";
			this.strError6 = "";
			this.strError7 = "";
			this.strError8 = "";
			this.strError9 = "";
			this.strError10 = "";

			this.strCaption1 = "";
			this.strCaption2 = "";
			this.strCaption3 = "";
			this.strButton = "";

			#endregion

			// Published before InitializeComponent, so code that runs during control setup can
			// already reach this form through GetMainForm.
			_mainForm = this;
			_currentForm = this;

			InitializeComponent();

			myHcdInfo = Quabedor.HCD.Core.HCDCoreInfo.Instance();

			#region link to toolbar
			// The list view and the tree share bt_ToolClick and the same toolbar manager, and both
			// report selection changes to listView1_OnSelectionChanged.
			quabedorListview1.ToolClickEventDelegate = new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(bt_ToolClick);
			quabedorListview1.ToolManager = ultraToolbarsManager1;
			quabedorListview1.OnSelectionChanged+=new SelectionChangedHandler(listView1_OnSelectionChanged);

			quabedorTree1.ToolClickEventDelegate =new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(bt_ToolClick);
			quabedorTree1.ToolManager = ultraToolbarsManager1;
			quabedorTree1.OnSelectionChanged+=new SelectionChangedHandler(listView1_OnSelectionChanged);
			// Only the tree reports a change of current device.
			quabedorTree1.OnCurrentDeviceChanged += new CurrentDeviceChangedHandler(quabedorTree1_OnCurrentDeviceChanged);
			#endregion
			
			#region DeviceSystem events
			// Handlers attached to the application-wide device system, message and progress
			// events.
			Application.Instance.DeviceSystem.OnNodeAdded += new Quabedor.DeviceSystem.NodeAddedHandler(DeviceSystem_OnNodeAdded);
			Application.Instance.DeviceSystem.OnNodeRemoved += new Quabedor.DeviceSystem.NodeRemovedHandler(DeviceSystem_OnNodeRemoved);

			Application.Instance.Message+=new Quabedor.Shared.MessageHandler(Application_Message);
			Application.Instance.ShowForm+=new Quabedor.Shared.ShowFormHandler(Application_ShowForm);

			Application.Instance.DeviceSystem.OnDeviceRefresh+=new Quabedor.Device.DeviceRefreshHandler(DeviceSystem_OnDeviceRefresh);
			Application.Instance.DeviceSystem.OnDeviceSystemLoaded +=new Quabedor.DeviceSystem.DeviceSystemLoadedHandler(DeviceSystem_OnDeviceSystemLoaded);
			Application.Instance.DeviceSystem.OnBeforeNodeAdded +=new Quabedor.DeviceSystem.BeforeNodeAddedHandler(DeviceSystem_OnBeforeNodeAdded);
			Application.Instance.DeviceSystem.OnNodeMoved +=new Quabedor.DeviceSystem.NodeMovedHandler(DeviceSystem_OnNodeMoved);

			Application.Instance.ProgressManager.InitPresentation +=new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(ProgressManager_InitPresentation);
			#endregion

			#region HcdDevice event handler
			Quabedor.HCD.Core.Device.HcdDevice.OnRemoveDevice += new Quabedor.HCD.Core.Device.RemoveDevice(Device_OnRemoveDevice);
			
			Quabedor.HCD.Core.Device.HcdDevice.OnSetCursorWait += new Quabedor.HCD.Core.Device.SetCursorWait(Device_OnSetCursorWait);

			Quabedor.HCD.Core.Device.HcdDevice.OnSetCursorDefault += new Quabedor.HCD.Core.Device.SetCursorDefault(Device_OnSetCursorDefault);

			Quabedor.HCD.Core.Device.HcdDevice.OnShowWarningMessage += new Quabedor.HCD.Core.Device.ShowWarningMessage(Device_OnShowWarningMessage);

			Quabedor.HCD.Core.Device.HcdDevice.OnShowWarningMessage1 += new Quabedor.HCD.Core.Device.ShowWarningMessage1(Device_OnShowWarningMessage1);

			Quabedor.HCD.Core.Device.HcdDevice.OnShowWarningMessage2 += new Quabedor.HCD.Core.Device.ShowWarningMessage2(Device_OnShowWarningMessage2);
			#endregion

			#region control event handler
			// Click handlers are attached here, after the buttons were created at the top of the
			// constructor.
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

			this.saveSetupButton.Click += new EventHandler(this.saveSetupButton_Click);
			this.cancelSetupButton.Click += new EventHandler(this.cancelSetupButton_Click);

			this.saveEditButton.Click += new EventHandler(this.saveEditButton_Click);
			this.cancelEditButton.Click += new EventHandler(this.cancelEditButton_Click);

			// Export Panel
			this.saveExportButton.Click += new System.EventHandler(this.saveExportButton_Click);

			// Setup panel info
			this.radioBtnUSB.Click += new EventHandler(this.radioBtnUSB_Click);
			this.radioBtnEthernet.Click += new EventHandler(this.radioBtnEthernet_Click);
			this.radioBtnSerial.Click += new EventHandler(this.radioBtnSerial_Click);
			this.radioBtnWireless.Click += new EventHandler(this.radioBtnWireless_Click);
			this.firmwareBrowseButton.Click += new EventHandler(this.firmwareBrowseButton_Click);

			// Edit General and Specific Panel
			this.editSettingTable.DefaultValuesNeeded += new DataGridViewRowEventHandler(editSettingTable_DefaultValuesNeeded);
			this.editSettingTable.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(editSettingTable_RowHeaderMouseClick);
			this.editSettingTable.CellClick += new DataGridViewCellEventHandler(editSettingTable_CellClick);
			this.editSettingTable.CellEndEdit += new DataGridViewCellEventHandler(editSettingTable_CellEndEdit);
			this.editSettingTable.RowsAdded+=new DataGridViewRowsAddedEventHandler(editSettingTable_RowsAdded);
			this.editSettingTable.CellMouseUp +=new DataGridViewCellMouseEventHandler(editSettingTable_CellMouseUp);
			#endregion
		}
		#endregion

		#region MyMainFormFunction
		/// <summary>
		/// Starts or retargets the SNMP watcher for the current device. It returns early when the
		/// device ID, core object, device or its connection info is null, or when a network device
		/// has an empty IP address. Any exception is caught and ignored, so a failed lookup leaves
		/// the watcher as it was.
		/// </summary>
		private void StartPollingDeviceManagement()
		{
			try
			{
				if (currentDeviceID == null)
				{
					return;
				}
				if (myHcdInfo == null)
				{
					return;
				}
				// getHcdDevice is called again on each check rather than cached, so every step
				// works with whatever the lookup returns at that moment.
				if (myHcdInfo.getHcdDevice(currentDeviceID) == null)
				{
					return;
				}
				if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo == null)
				{
					return;
				}
				if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
				{
					// The cast is valid only because CommType was checked to be Network on the
					// line above.
					string ipAddress = ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress;

					if (ipAddress == null || ipAddress.Length == 0)
					{
						return;
					}

					if (_snmpDeviceManagement == null)
					{
						// The first call creates the watcher and subscribes to its change event.
						// Later calls keep the same watcher and only change its address and device
						// ID, so the handler is attached once.
						_snmpDeviceManagement = new Quabedor.Communication.Discovery.SnmpDeviceManagementManager(ipAddress, currentDeviceID);
						_snmpDeviceManagement.DeviceManagementChangedEvent += SnmpDeviceManagement_DeviceManagementChangedEvent;
					}
					else
					{
						_snmpDeviceManagement.IpAddress = ipAddress;
						_snmpDeviceManagement.DeviceId = currentDeviceID;
					}
				}
				else
				{
					// Selecting a device that is not reached over the network tears the watcher
					// down; false is passed because this is not disposal of the form.
					StopPollingDeviceManagement(false);
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Unsubscribes before disposing so no change event reaches this form after the watcher is
		/// released. Setting the field to null lets StartPollingDeviceManagement create a new
		/// watcher later, and a second call does nothing.
		/// </summary>
		private void StopPollingDeviceManagement(bool disposing)
		{
			if (_snmpDeviceManagement != null)
			{
				_snmpDeviceManagement.DeviceManagementChangedEvent -= SnmpDeviceManagement_DeviceManagementChangedEvent;
				_snmpDeviceManagement.Dispose(disposing);
				_snmpDeviceManagement = null;
			}
		}

		/// <summary>
		/// Runs off the UI thread, which is why the dialog is shown through Invoke. It first blocks
		/// this thread, checking every 100 ms, while the current progress task is described as
		/// "apply settings". HasChanged is set to true and is set back to false once the network
		/// branch finishes.
		/// </summary>
		private void SnmpDeviceManagement_DeviceManagementChangedEvent(object sender, DeviceManagementChangeEventArgs e)
		{
			while(Application.Instance.ProgressManager.GetCurrentTask().Description == "apply settings")
			{
				System.Threading.Thread.Sleep(100);
			}


			Quabedor.Shared.SecureCommunicationInfo.Instance.HasChanged = true;

			if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == Quabedor.Shared.CommType.Network)
			{
				// An "Unsupported" status turns secure communication off and ends the handler
				// without asking the user.
				if (e.SecureChannelStatus.Equals("Unsupported"))
				{
					// Current software doesn't support secure channel
					Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecureChannel = false;
					Quabedor.Shared.SecureCommunicationInfo.Instance.HasChanged = false;
					return;
				}

				// Cause this loop is in a seperate thread
				String buttonId = string.Empty;
				MethodInvoker callback = delegate
				{
					String hostName = myHcdInfo.getHcdDevice(currentDeviceID).Name;
					String msg = String.Format(Quabedor.Shared.AppCfg.Globals.GetString("SecureChannel_Change_ConnectionLost"), hostName);
					buttonId = Quabedor.Shared.CustomMessageBox2.ShowBox(this, msg, Quabedor.Shared.AppCfg.Globals.GetString("General_String_Confirm"), Quabedor.Shared.AppCfg.Globals.GetString("MsgBox_Button_Yes"), Quabedor.Shared.AppCfg.Globals.GetString("MsgBox_Button_No"));
				};
				// Invoke is synchronous, so buttonId has been set by the dialog before the test
				// below runs; if the dialog returns anything other than "1" no reconnect is made.
				Invoke(callback);

				if (buttonId.Equals("1")) // Yes
				{
					// auto-reconnect
					RefreshNetworkConnection(e.SourceAddress, e.SecureChannelStatus, e.SecurePort);
				}
				Quabedor.Shared.SecureCommunicationInfo.Instance.HasChanged = false;
			}
		}

		/// <summary>
		/// Runs on the watcher's thread with the wait cursor shown. A secure-channel value of "1"
		/// turns secure mode on and asks for a login, and cancelling the login restores the cursor
		/// and stops. The method then picks the stored interface whose address matches, sets the
		/// secure port when one applies, calls ChangeConnection and reports success or failure in a
		/// dialog on the UI thread.
		/// </summary>
		private void RefreshNetworkConnection(string sourceAddress, string secureChannel, string securePort)
		{
			Device_OnSetCursorWait(null, new EventArgs());

			// Refreshes the four interface fields before any of them is compared below.
			ExtractNetworkConnectionInfo();

			bool isStartUpOk = false;
			if (secureChannel != null && secureChannel.Equals("1"))
			{
				Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecureChannel = true;
				isStartUpOk = ShowPrinterLogin();  // modal pop-up
				if (isStartUpOk == false)
				{
					Device_OnSetCursorDefault(null, new EventArgs());
					return;
				}
			}
			else
			{
				Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecureChannel = false;
			}

			bool isSecurePortExisted = false;
			// A port counts as present only when it is non-empty and not "0"; for example "8443"
			// counts, while null, "" and "0" do not.
			if (securePort != null && securePort.Length > 0 && (!securePort.Equals("0")))
			{
				isSecurePortExisted = true;
			}
			else
			{
				isSecurePortExisted = false;
			}

			bool refreshOk = false;
			Quabedor.Shared.NetworkInfo myConnectedInfo = null;
			// With both interfaces, the current connection address decides: a match on an Ethernet
			// address selects Ethernet, otherwise a match on a wireless address selects wireless.
			// If neither matches, myConnectedInfo stays null and that null is what reaches
			// ChangeConnection.
			if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet &&
				myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
			{
				if (_ipv4NetworkInfo.IPAddress == ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress ||
					(_ipv6NetworkInfo != null && _ipv6NetworkInfo.IPAddress == ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress))
				{
					if (_ipv4NetworkInfo.IPAddress == myHcdInfo.getHcdDevice(currentDeviceID).IPAddress)
					{
						myConnectedInfo = _ipv4NetworkInfo;
					}
					else
					{
						myConnectedInfo = _ipv6NetworkInfo;
					}
				}
				else if (_ipv4WirelessInfo.IPAddress == ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress ||
					(_ipv6WirelessInfo != null && _ipv6WirelessInfo.IPAddress == ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress))
				{
					if (_ipv4WirelessInfo.IPAddress == ((Quabedor.Shared.NetworkInfo)(myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo)).IPAddress)
					{
						myConnectedInfo = _ipv4WirelessInfo;
					}
					else
					{
						myConnectedInfo = _ipv6WirelessInfo;
					}
				}
			}
			else if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet &&
					(!myHcdInfo.getHcdDevice(currentDeviceID).HasWireless))
			{
				// With Ethernet only, IPv4 is chosen when the source address reported by the
				// watcher equals it or when the device has no Ethernet IPv6; otherwise IPv6 is
				// chosen. The wireless-only branch below follows the same rule.
				if (_ipv4NetworkInfo.IPAddress == sourceAddress || !myHcdInfo.getHcdDevice(currentDeviceID).HasEthernetIPv6)
				{
					myConnectedInfo = _ipv4NetworkInfo;
				}
				else
				{
					myConnectedInfo = _ipv6NetworkInfo;
				}
			}
			else if ((!myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet) &&
					myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
			{
				if (_ipv4WirelessInfo.IPAddress == sourceAddress || !myHcdInfo.getHcdDevice(currentDeviceID).HasWirelessIPv6)
				{
					myConnectedInfo = _ipv4WirelessInfo;
				}
				else
				{
					myConnectedInfo = _ipv6WirelessInfo;
				}
			}

			// The port is changed only when a secure port was reported, secure mode is on and an
			// interface was found. Int32.Parse throws on text that is not a number, for example
			// "abc".
			if (isSecurePortExisted && Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecureChannel && myConnectedInfo != null)
			{
				Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecurePort = true;
				myConnectedInfo.Port = Int32.Parse(securePort);
			}
			else
			{
				Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecurePort = false;
			}

			// The cursor is restored after ChangeConnection whatever it returned.
			refreshOk = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(myConnectedInfo);
			Device_OnSetCursorDefault(null, new EventArgs());
			
			if (refreshOk == false)
			{
				// fail to refresh
				MethodInvoker callback = delegate
				{
					Quabedor.Shared.CustomMessageBox1.ShowBox(this, true, Quabedor.Shared.AppCfg.Globals.GetString("SecureChannel_Change_Setup_AutoConnection_Failed"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				};
				Invoke(callback);
			}
			else
			{
				// successful to refresh
				MethodInvoker callback = delegate
				{
					Quabedor.Shared.CustomMessageBox1.ShowBox(this, true, Quabedor.Shared.AppCfg.Globals.GetString("SecureChannel_Change_Setup_AutoConnection_Successful"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Confirm"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				};
				Invoke(callback);
			}
		}

		/// <summary>
		/// Reads each interface's settings from the device's UserConfig. IPv6 values are read only
		/// when the device reports IPv6 on that interface.
		/// </summary>
		private void ExtractNetworkConnectionInfo()
		{
			if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet)
			{
				_ipv4NetworkInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv4NetworkInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
				if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernetIPv6)
				{
					_ipv6NetworkInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv6NetworkInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
				}
			}
			if (myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
			{
				_ipv4WirelessInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv4WirelessInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
				if (myHcdInfo.getHcdDevice(currentDeviceID).HasWirelessIPv6)
				{
					_ipv6WirelessInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv6WirelessInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
				}
			}
		}

		/// <summary>
		/// Shows the modal login dialog. On OK the entered user name and password go into the
		/// shared SecureCommunicationInfo instance and true is returned. The dialog is disposed
		/// whatever the outcome.
		/// </summary>
		private bool ShowPrinterLoginForm()
		{
			bool result = false;

			Quabedor.Shared.PrinterLogin loginForm = new Quabedor.Shared.PrinterLogin();
			if (loginForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// Simple Authentication
				Quabedor.Shared.SecureCommunicationInfo.Instance.UserName = loginForm.Username;
				Quabedor.Shared.SecureCommunicationInfo.Instance.PassWord = loginForm.Password;
				result = true;
			}
			else
			{
				result = false;
			}
			loginForm.Dispose();

			return result;
		}
		/// <summary>
		/// Callable from any thread. Off the UI thread the dialog is run through a synchronous
		/// Invoke, and the delegate writes the result into the captured local before Invoke
		/// returns.
		/// </summary>
		private bool ShowPrinterLogin()
		{
			bool isOk = false;
			if (this.InvokeRequired)
			{
				MethodInvoker callback = delegate
				{
					isOk = ShowPrinterLoginForm();
				};
				Invoke(callback);
			}
			else
			{
				isOk = ShowPrinterLoginForm();
			}
			return isOk;
		}
		#endregion

		#region Myclean-up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only for an explicit Dispose; the SNMP watcher
			// is stopped in both cases, with the flag passed on.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			StopPollingDeviceManagement(disposing);
			base.Dispose( disposing );
		}
		#endregion
	}
}
