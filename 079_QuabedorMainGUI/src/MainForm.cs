using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Xml.Serialization;
using System.Threading;

using Quabedor.NTO;
using Quabedor.PrinterManager;
using Quabedor.DebugTool;

using Quabedor.Shared;
using Quabedor.RDispatcher;

using Quabedor.Communication.Discovery;

using Quabedor.Printer;
using Quabedor.HCD.Core;
using Quabedor.ImageData;

using Quabedor.HPDManager;
using Quabedor.USB;

namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
	   /// <summary>
	   /// Public constants are copied into any assembly that reads them when that assembly is
	   /// compiled. If these values change, those assemblies must be rebuilt or they keep the old
	   /// strings.
	   /// </summary>
	   public const string PrinterModel_PR2 = "PR2";
	   public const string PrinterModel_PR3 = "PR3";

	   /// <summary>
	   /// These are bare file names with no folder part.
	   /// </summary>
	   private const string generalSettingFile = "settings.xml";
	   private const string configSetupFile = "MultiConfigSetup.xml";
		private bool _skipUpdatingConnectionTypeView;

		private Quabedor.Communication.Discovery.SnmpDeviceManagementManager   _snmpDeviceManagement = null;

		object  _currentSelection = null;

	 String currentDeviceID=  null;
	 String oldConnection = null;

	 private NetworkInfo _ipv4NetworkInfo = null;

	 private NetworkInfo _ipv6NetworkInfo = null;

	 private NetworkInfo _ipv4WirelessInfo = null;

	 private NetworkInfo _ipv6WirelessInfo = null;

	 private NetworkInfo _networkInfo = null;

	 private SerialInfo _serialInfo = null;

	 private USBInfo _usbInfo = null;
	 
	 private Form _currentForm;
	 /// <summary>
	 /// Non-generic Stack holds object, so popped entries must be cast back to Form. Pop or Peek on
	 /// an empty stack throws InvalidOperationException.
	 /// </summary>
	 private Stack _forms;

	 private HCDCoreInfo myHcdInfo;

	 /// <summary>
	 /// Non-generic Hashtable stores keys and values as object, so callers must cast what they
	 /// read. Adding a null key throws ArgumentNullException, and adding a key that is already
	 /// present throws ArgumentException.
	 /// </summary>
	 private Hashtable htUser;
	 private Hashtable htDevice;
	 private ArrayList schemaOrder;

	 private System.Drawing.Color ForeColorHighlighted;
	 private System.Drawing.Color ForeColorNoHighlighted;

	 /// <summary>
	 /// Each row pairs a language name written in its own script with its culture name, such as
	 /// "ja-JP". Column 0 is the text a user sees and column 1 is the culture string. Keep exactly
	 /// two entries per row, because the array is rectangular and a row with a different length
	 /// will not compile.
	 /// </summary>
	 private string[,] languagesArray = {{"English", "en-US"},
	 {"日本語",   "ja-JP"},
	 {"Čeština",   "cs-CZ"},
	 {"Deutsch",   "de-DE"},
	 {"Ελληνικά", "el-GR"},
	 {"Español",   "es-ES"},
	 {"Français",   "fr-FR"},
	 {"Italiano",   "it-IT"},
	 {"한국어",   "ko-KR"},
	 {"Magyar",   "hu-HU"},
	 {"Nederlands",   "nl-NL"},
	 {"Polski",   "pl-PL"},
	 {"Português",   "pt-PT"},
	 {"Русский",   "ru-RU"},
	 {"Slovenský",   "sk-SK"},
	 {"简体中文",   "zh-CN"},
	 {"繁体中文",   "zh-TW"}};

		private System.Windows.Forms.Panel MainForm_Fill_Panel;
	 private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Panel panel2;
	 private System.Windows.Forms.Button saveButton;
	 private System.Windows.Forms.Button cancelButton;
	 private System.Windows.Forms.Button saveSetupButton;
	 private System.Windows.Forms.Button cancelSetupButton;
	 private System.Windows.Forms.Button saveEditButton;
	 private System.Windows.Forms.Button cancelEditButton;
	 private System.Windows.Forms.Button saveExportButton;
	 private System.Windows.Forms.RadioButton radioBtnUSB;
	 private System.Windows.Forms.RadioButton radioBtnSerial;
	 private System.Windows.Forms.RadioButton radioBtnWireless;
	 private System.Windows.Forms.RadioButton radioBtnEthernet;
	 private System.Windows.Forms.Label setupLabel1;
	 private System.Windows.Forms.Label setupLabel2;
	 private System.Windows.Forms.Label editLabel1;
	 private System.Windows.Forms.Label editLabel2;
	 private System.Windows.Forms.Label exportLabel;
	 private System.Windows.Forms.Label firmwareFileLabel;
	 private System.Windows.Forms.Label generalSettingFileLabel1;
	 private System.Windows.Forms.Label generalSettingFileLabel2;
	 private System.Windows.Forms.Label specificSettingFileLabel;
	 private System.Windows.Forms.TextBox firmwareFile;
	 private System.Windows.Forms.ListBox specificSettingFiles;
	 private System.Windows.Forms.Button firmwareBrowseButton;
	 private System.Windows.Forms.DataGridView editSettingTable;
	 private System.Windows.Forms.RichTextBox commWindow;
	 private System.Windows.Forms.TextBox messageBox;
	 private System.Windows.Forms.TreeView settingsTreeWithCheck;
	 private System.Windows.Forms.ImageList smallImages;
	 private System.Windows.Forms.ImageList largeImages;
	 
	 private string strError1;
	 private string strError2;
	 private string strError3;
	 private string strError4;
	 private string strError5;
	 private string strError6;
	 private string strError7;
	 private string strError8;
	 private string strError9;
	 private string strError10;
	 private string strCaption1;
	 private string strCaption2;
	 private string strCaption3;

	 //editting settings
	 private ArrayList specificSettingKey;
	 private ArrayList nodeKey;
	 private bool specificSettingChanged;
	 private bool loadNodeFromSetupFile;

	 private System.ComponentModel.IContainer components;
	 public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
	 private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
	 private QuabedorListview quabedorListview1;
	 private QuabedorTree quabedorTree1;
	 private Quabedor.CustomTreeView.CustomTreeView settingsTree;
	 private System.Windows.Forms.Timer timer1;
  // Instance variables
  private static MainForm _mainForm = null;

	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.RichTextBox richTextBox1;
	private string strButton;
	}
}
