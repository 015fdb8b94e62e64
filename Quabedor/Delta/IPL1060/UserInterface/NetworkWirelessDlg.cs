/*
 * Drives a page-by-page wizard for the device's wireless setup: network status, wireless network,
 * security mode, per-mode settings, certificate and PAC pages, with one page shown at a time.
 * Loading reads the device parameters into radio buttons, combos and labels. After that, nearly
 * every control change runs SetEnableOnButtons, which shows or hides the matching groups and
 * writes the chosen mode straight back into the device parameters. The Next button validates only
 * the current page and then steps to another page, or hands over to the base dialog once
 * SetFlowButtons has marked the page as the last one and relabelled the button Apply. The page
 * number in _currTabPage links DisplayTab, SetFlowButtons, ValidateControls and the navigation
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.Images;

namespace Quabedor.Delta.IPL1060.UserInterface
{
	/// <summary>
	/// Summary description for NetworkWirelessDlg.
	/// </summary>
	public class NetworkWirelessDlg : dlgSettingsBase2
	{
        /// <summary>
        /// Display text of the last WPA protocol item. SetValueSecurity selects it when EAPType is
        /// OFF, and SetEnableOnButtons maps any protocol text containing "Pre-share" back to
        /// EAPType OFF, so this text must keep that substring.
        /// </summary>
        private const string PRE_SHARE_KEY = "Pre-share key (PSK)";

		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private GroupBox groupBox1;
		private Label ultraLabelSignalStrength;
		private PictureBox picSignalStrengthValue;
		private Label ultraLabelState;
		private Label ultraLabelSpeed;
		private Label ultraLabelConnected;
		private Label ultraLabel4;
		private Label ultraLabel3;
		private Label ultraLabel2;
		private Label ultraLabel1;
		private GroupBox groupBox2;
		private Label ultraLabelPrinterName;
		private Label ultraLabel17;
		private Label ultraLabelNetmask;
		private Label ultraLabelDefaultRouter;
		private Label ultraLabelIPAddress;
		private Label ultraLabelIPSelection;
		private Label ultraLabel11;
		private Label ultraLabel12;
		private Label ultraLabel13;
		private Label ultraLabel14;
		private Button ultraButton7;
		private GroupBox groupBox4;
		private Label ultraLabel46;
		private Label ultraLabel30;
		private TextBox ultraTextEditorSSID;
		private Button ultraButtonFactoryDefaults;
		private GroupBox wpa;
		private RadioButton radioButtonWPA;
		private RadioButton radioButtonDynamicWEP;
		private RadioButton radioButtonStaticWEP;
		private RadioButton radioButtonNone;
		private Label ultraLabel25;
		private ComboBox comboBoxWPA;
		private Label ultraLabel45;
		private ComboBox comboBoxDynamicWEP;
		private Button ultraButton4;
		private GroupBox wpapsk;
		private Label ultraLabel49;
		private TextBox ultraTextEditorPSK;
		private GroupBox swep;
		private CheckBox checkBox1;
		private TextBox ultraTextEditorWepKey4;
		private Label ultraLabel31;
		private TextBox ultraTextEditorWepKey3;
		private TextBox ultraTextEditorWepKey2;
		private Label ultraLabel27;
		private Label ultraLabel28;
		private Label ultraLabel29;
		private TextBox ultraTextEditorWepKey1;
		private Label ultraLabel32;
		private ComboBox comboBoxActiveWepKey;
		private GroupBox dwep;
		private CheckBox checkBoxServerCertificateValidation;
		private TextBox ultraTextEditorServerCommonName2;
		private Label ultraLabel24;
		private TextBox ultraTextEditorServerCommonName1;
		private Label ultraLabel23;
		private TextBox ultraTextEditorOuterName;
		private Label ultraLabel21;
		private Label ultraLabel20;
		private TextBox ultraTextEditorEAPPassword;
		private Label ultraLabel19;
		private TextBox ultraTextEditorEAPUser;
		private Label ultraLabel33;
		private ComboBox comboBoxInnerAuthentication;
		private Button ultraButton5;
		private GroupBox groupBox3;
		private Button btnShowCertInfo;
		private Button button1;
		private TextBox ultraTextEditorRootCertificatePassword;
		private TextBox ultraTextEditorRootCertificate;
		private RadioButton radioButtonUploadCertificate;
		private RadioButton radioButtonfactoryDefaultCertificate;
		private RadioButton radioButtonUseCurrentCertificate;
		private Label ultraLabel22;
		private Label ultraLabel26;
		private OpenFileDialog openFileDialog1;
		/// <summary>
		/// Number of the wizard page now shown, 1 to 6 (network status, Wireless, Security,
		/// Settings, Certificate, PAC). It is 0 only before the first DisplayTab call, which
		/// DisplayTab treats as the signal to remove every designer page.
		/// </summary>
		private int _currTabPage;
		/// <summary>
		/// Message from the last ValidateControls run, empty when it passed. The OK and Next
		/// handlers show it in a message box when validation fails.
		/// </summary>
		private string _strError;
		private Label lblChannel;
		private CheckBox chkAdHoc;
		private Label lblRoaming;
		private ComboBox cmbRoaming;
		private ComboBox cmbWPAopt;
		private ComboBox cmbAuth;
		private Label lblAuth;
		private TextBox ultraTextEditorRegion;
		private TabPage tabPage6;
		private CheckBox chkAcqPAC;
		private Button PACBrowseButton;
		private TextBox PACPassword;
		private TextBox PACPath;
		private Label label1;
		private Label label2;
		private RadioButton rbPACCurrent;
		private RadioButton rbPACUpload;
		private GroupBox groupBox5;
		private TextBox channelTextBox;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True until either protocol combo raises SelectedIndexChanged for the first time. That
		/// first change skips copying the inner authentication text to the device; later changes to
		/// TTLS do not skip it.
		/// </summary>
		private bool isFirstLoadProtocol = true;
		#region ctor
		public NetworkWirelessDlg() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// _currTabPage is still 0 here, so DisplayTab strips every page the designer added and
			// shows page 1 alone. SetFlowButtons then disables Back and labels the third button
			// Next >.
			DisplayTab(1);
			SetFlowButtons();
			this.buttonBack.Visible=true;
		}
		/// <param name="device"></param>		
		/// <param name="title"></param>
		public NetworkWirelessDlg(Quabedor.Delta.IPL1060.Shared.IIPLDevice device, string title):base (device, title)
		{
			InitializeComponent();
			// Same page setup as the parameterless constructor; only the device and title handed
			// to the base dialog differ.
			DisplayTab(1);
			SetFlowButtons();
			this.buttonBack.Visible=true;
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkWirelessDlg));
			this.ultraTextEditorRegion = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.channelTextBox = new System.Windows.Forms.TextBox();
			this.cmbRoaming = new System.Windows.Forms.ComboBox();
			this.lblRoaming = new System.Windows.Forms.Label();
			this.lblChannel = new System.Windows.Forms.Label();
			this.chkAdHoc = new System.Windows.Forms.CheckBox();
			this.ultraButton7 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ultraLabel46 = new System.Windows.Forms.Label();
			this.ultraLabel30 = new System.Windows.Forms.Label();
			this.ultraTextEditorSSID = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.cmbAuth = new System.Windows.Forms.ComboBox();
			this.lblAuth = new System.Windows.Forms.Label();
			this.ultraButtonFactoryDefaults = new System.Windows.Forms.Button();
			this.wpa = new System.Windows.Forms.GroupBox();
			this.cmbWPAopt = new System.Windows.Forms.ComboBox();
			this.radioButtonWPA = new System.Windows.Forms.RadioButton();
			this.radioButtonDynamicWEP = new System.Windows.Forms.RadioButton();
			this.radioButtonStaticWEP = new System.Windows.Forms.RadioButton();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.ultraLabel25 = new System.Windows.Forms.Label();
			this.comboBoxWPA = new System.Windows.Forms.ComboBox();
			this.ultraLabel45 = new System.Windows.Forms.Label();
			this.comboBoxDynamicWEP = new System.Windows.Forms.ComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.swep = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.ultraTextEditorWepKey4 = new System.Windows.Forms.TextBox();
			this.ultraLabel31 = new System.Windows.Forms.Label();
			this.ultraTextEditorWepKey3 = new System.Windows.Forms.TextBox();
			this.ultraTextEditorWepKey2 = new System.Windows.Forms.TextBox();
			this.ultraLabel27 = new System.Windows.Forms.Label();
			this.ultraLabel28 = new System.Windows.Forms.Label();
			this.ultraLabel29 = new System.Windows.Forms.Label();
			this.ultraTextEditorWepKey1 = new System.Windows.Forms.TextBox();
			this.ultraLabel32 = new System.Windows.Forms.Label();
			this.comboBoxActiveWepKey = new System.Windows.Forms.ComboBox();
			this.ultraButton4 = new System.Windows.Forms.Button();
			this.wpapsk = new System.Windows.Forms.GroupBox();
			this.ultraLabel49 = new System.Windows.Forms.Label();
			this.ultraTextEditorPSK = new System.Windows.Forms.TextBox();
			this.dwep = new System.Windows.Forms.GroupBox();
			this.checkBoxServerCertificateValidation = new System.Windows.Forms.CheckBox();
			this.ultraTextEditorServerCommonName2 = new System.Windows.Forms.TextBox();
			this.ultraLabel24 = new System.Windows.Forms.Label();
			this.ultraTextEditorServerCommonName1 = new System.Windows.Forms.TextBox();
			this.ultraLabel23 = new System.Windows.Forms.Label();
			this.ultraTextEditorOuterName = new System.Windows.Forms.TextBox();
			this.ultraLabel21 = new System.Windows.Forms.Label();
			this.ultraLabel20 = new System.Windows.Forms.Label();
			this.ultraTextEditorEAPPassword = new System.Windows.Forms.TextBox();
			this.ultraLabel19 = new System.Windows.Forms.Label();
			this.ultraTextEditorEAPUser = new System.Windows.Forms.TextBox();
			this.ultraLabel33 = new System.Windows.Forms.Label();
			this.comboBoxInnerAuthentication = new System.Windows.Forms.ComboBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.ultraButton5 = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnShowCertInfo = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.ultraTextEditorRootCertificatePassword = new System.Windows.Forms.TextBox();
			this.ultraTextEditorRootCertificate = new System.Windows.Forms.TextBox();
			this.radioButtonUploadCertificate = new System.Windows.Forms.RadioButton();
			this.radioButtonfactoryDefaultCertificate = new System.Windows.Forms.RadioButton();
			this.radioButtonUseCurrentCertificate = new System.Windows.Forms.RadioButton();
			this.ultraLabel22 = new System.Windows.Forms.Label();
			this.ultraLabel26 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraLabelSignalStrength = new System.Windows.Forms.Label();
			this.picSignalStrengthValue = new System.Windows.Forms.PictureBox();
			this.ultraLabelState = new System.Windows.Forms.Label();
			this.ultraLabelSpeed = new System.Windows.Forms.Label();
			this.ultraLabelConnected = new System.Windows.Forms.Label();
			this.ultraLabel4 = new System.Windows.Forms.Label();
			this.ultraLabel3 = new System.Windows.Forms.Label();
			this.ultraLabel2 = new System.Windows.Forms.Label();
			this.ultraLabel1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ultraLabelPrinterName = new System.Windows.Forms.Label();
			this.ultraLabel17 = new System.Windows.Forms.Label();
			this.ultraLabelNetmask = new System.Windows.Forms.Label();
			this.ultraLabelDefaultRouter = new System.Windows.Forms.Label();
			this.ultraLabelIPAddress = new System.Windows.Forms.Label();
			this.ultraLabelIPSelection = new System.Windows.Forms.Label();
			this.ultraLabel11 = new System.Windows.Forms.Label();
			this.ultraLabel12 = new System.Windows.Forms.Label();
			this.ultraLabel13 = new System.Windows.Forms.Label();
			this.ultraLabel14 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.PACBrowseButton = new System.Windows.Forms.Button();
			this.rbPACUpload = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.PACPassword = new System.Windows.Forms.TextBox();
			this.rbPACCurrent = new System.Windows.Forms.RadioButton();
			this.PACPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkAcqPAC = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.wpa.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.swep.SuspendLayout();
			this.wpapsk.SuspendLayout();
			this.dwep.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSignalStrengthValue)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(104, 394);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(179, 394);
			// 
			// ultraButton3
			// 
			this.ultraButton3.Location = new System.Drawing.Point(255, 394);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Size = new System.Drawing.Size(311, 352);
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Location = new System.Drawing.Point(8, 10);
			this.tabControl1.Size = new System.Drawing.Size(319, 378);
			this.tabControl1.Controls.SetChildIndex(this.tabPage6, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point(25, 395);
			this.buttonBack.Click += new System.EventHandler(this.buttonPrevious_Click);
			// 
			// ultraTextEditorRegion
			// 
			this.ultraTextEditorRegion.Enabled = false;
			this.ultraTextEditorRegion.Location = new System.Drawing.Point(108, 29);
			this.ultraTextEditorRegion.Name = "ultraTextEditorRegion";
			this.ultraTextEditorRegion.Size = new System.Drawing.Size(164, 20);
			this.ultraTextEditorRegion.TabIndex = 38;
			this.ultraTextEditorRegion.Text = "not available";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.channelTextBox);
			this.tabPage2.Controls.Add(this.cmbRoaming);
			this.tabPage2.Controls.Add(this.lblRoaming);
			this.tabPage2.Controls.Add(this.lblChannel);
			this.tabPage2.Controls.Add(this.chkAdHoc);
			this.tabPage2.Controls.Add(this.ultraButton7);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.ultraLabel30);
			this.tabPage2.Controls.Add(this.ultraTextEditorSSID);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(311, 352);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Wireless";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// channelTextBox
			// 
			this.channelTextBox.Enabled = false;
			this.channelTextBox.Location = new System.Drawing.Point(233, 52);
			this.channelTextBox.Name = "channelTextBox";
			this.channelTextBox.Size = new System.Drawing.Size(44, 20);
			this.channelTextBox.TabIndex = 38;
			// 
			// cmbRoaming
			// 
			this.cmbRoaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRoaming.FormattingEnabled = true;
			this.cmbRoaming.Items.AddRange(new object[] {
            "Level1 - Standard",
            "Level2 - More Reluctant",
            "Level3 - Very Reluctant",
            "Roaming Off"});
			this.cmbRoaming.Location = new System.Drawing.Point(113, 214);
			this.cmbRoaming.Name = "cmbRoaming";
			this.cmbRoaming.Size = new System.Drawing.Size(164, 21);
			this.cmbRoaming.TabIndex = 37;
			// 
			// lblRoaming
			// 
			this.lblRoaming.AutoSize = true;
			this.lblRoaming.Location = new System.Drawing.Point(25, 217);
			this.lblRoaming.Name = "lblRoaming";
			this.lblRoaming.Size = new System.Drawing.Size(86, 13);
			this.lblRoaming.TabIndex = 36;
			this.lblRoaming.Text = "Roaming setting:";
			// 
			// lblChannel
			// 
			this.lblChannel.AutoSize = true;
			this.lblChannel.Enabled = false;
			this.lblChannel.Location = new System.Drawing.Point(184, 56);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(49, 13);
			this.lblChannel.TabIndex = 34;
			this.lblChannel.Text = "Channel:";
			// 
			// chkAdHoc
			// 
			this.chkAdHoc.AutoSize = true;
			this.chkAdHoc.Location = new System.Drawing.Point(19, 55);
			this.chkAdHoc.Name = "chkAdHoc";
			this.chkAdHoc.Size = new System.Drawing.Size(148, 17);
			this.chkAdHoc.TabIndex = 33;
			this.chkAdHoc.Text = "This is an ad hoc network";
			this.chkAdHoc.UseVisualStyleBackColor = true;
			this.chkAdHoc.CheckedChanged += new System.EventHandler(this.chkAdHoc_CheckedChanged);
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(190, 311);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(104, 24);
			this.ultraButton7.TabIndex = 13;
			this.ultraButton7.Text = "Factory Defaults";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.ultraTextEditorRegion);
			this.groupBox4.Controls.Add(this.ultraLabel46);
			this.groupBox4.Location = new System.Drawing.Point(13, 97);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(284, 96);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Country/Region Settings";
			// 
			// ultraLabel46
			// 
			this.ultraLabel46.AutoSize = true;
			this.ultraLabel46.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel46.Location = new System.Drawing.Point(20, 32);
			this.ultraLabel46.Name = "ultraLabel46";
			this.ultraLabel46.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel46.TabIndex = 28;
			this.ultraLabel46.Text = "Country/Region:";
			// 
			// ultraLabel30
			// 
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Location = new System.Drawing.Point(16, 19);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(35, 13);
			this.ultraLabel30.TabIndex = 27;
			this.ultraLabel30.Text = "SSID:";
			// 
			// ultraTextEditorSSID
			// 
			this.ultraTextEditorSSID.Location = new System.Drawing.Point(60, 15);
			this.ultraTextEditorSSID.Name = "ultraTextEditorSSID";
			this.ultraTextEditorSSID.Size = new System.Drawing.Size(136, 20);
			this.ultraTextEditorSSID.TabIndex = 10;
			this.ultraTextEditorSSID.Text = "Intermec";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.cmbAuth);
			this.tabPage3.Controls.Add(this.lblAuth);
			this.tabPage3.Controls.Add(this.ultraButtonFactoryDefaults);
			this.tabPage3.Controls.Add(this.wpa);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(300, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Security";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// cmbAuth
			// 
			this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAuth.FormattingEnabled = true;
			this.cmbAuth.Items.AddRange(new object[] {
            "OPEN",
            "SHARED",
            "AUTO"});
			this.cmbAuth.Location = new System.Drawing.Point(130, 259);
			this.cmbAuth.Name = "cmbAuth";
			this.cmbAuth.Size = new System.Drawing.Size(136, 21);
			this.cmbAuth.TabIndex = 31;
			this.cmbAuth.Visible = false;
			// 
			// lblAuth
			// 
			this.lblAuth.AutoSize = true;
			this.lblAuth.Location = new System.Drawing.Point(27, 262);
			this.lblAuth.Name = "lblAuth";
			this.lblAuth.Size = new System.Drawing.Size(78, 13);
			this.lblAuth.TabIndex = 30;
			this.lblAuth.Text = "Authentication:";
			this.lblAuth.Visible = false;
			// 
			// ultraButtonFactoryDefaults
			// 
			this.ultraButtonFactoryDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButtonFactoryDefaults.Location = new System.Drawing.Point(194, 309);
			this.ultraButtonFactoryDefaults.Name = "ultraButtonFactoryDefaults";
			this.ultraButtonFactoryDefaults.Size = new System.Drawing.Size(104, 24);
			this.ultraButtonFactoryDefaults.TabIndex = 27;
			this.ultraButtonFactoryDefaults.Text = "Factory Defaults";
			this.ultraButtonFactoryDefaults.Click += new System.EventHandler(this.ultraButtonFactoryDefaults_Click);
			// 
			// wpa
			// 
			this.wpa.BackColor = System.Drawing.Color.Transparent;
			this.wpa.Controls.Add(this.cmbWPAopt);
			this.wpa.Controls.Add(this.radioButtonWPA);
			this.wpa.Controls.Add(this.radioButtonDynamicWEP);
			this.wpa.Controls.Add(this.radioButtonStaticWEP);
			this.wpa.Controls.Add(this.radioButtonNone);
			this.wpa.Controls.Add(this.ultraLabel25);
			this.wpa.Controls.Add(this.comboBoxWPA);
			this.wpa.Controls.Add(this.ultraLabel45);
			this.wpa.Controls.Add(this.comboBoxDynamicWEP);
			this.wpa.Location = new System.Drawing.Point(14, 25);
			this.wpa.Name = "wpa";
			this.wpa.Size = new System.Drawing.Size(284, 223);
			this.wpa.TabIndex = 27;
			this.wpa.TabStop = false;
			this.wpa.Text = "Authentication type";
			// 
			// cmbWPAopt
			// 
			this.cmbWPAopt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWPAopt.FormattingEnabled = true;
			this.cmbWPAopt.Items.AddRange(new object[] {
            "WPA",
            "WPA2"});
			this.cmbWPAopt.Location = new System.Drawing.Point(163, 121);
			this.cmbWPAopt.Name = "cmbWPAopt";
			this.cmbWPAopt.Size = new System.Drawing.Size(89, 21);
			this.cmbWPAopt.TabIndex = 32;
			this.cmbWPAopt.SelectedIndexChanged += new System.EventHandler(this.cmbWPAopt_SelectedIndexChanged);
			// 
			// radioButtonWPA
			// 
			this.radioButtonWPA.Location = new System.Drawing.Point(16, 123);
			this.radioButtonWPA.Name = "radioButtonWPA";
			this.radioButtonWPA.Size = new System.Drawing.Size(148, 16);
			this.radioButtonWPA.TabIndex = 25;
			this.radioButtonWPA.Text = "Wi-Fi Protected Access";
			this.radioButtonWPA.CheckedChanged += new System.EventHandler(this.radioButtonWPA_CheckedChanged);
			// 
			// radioButtonDynamicWEP
			// 
			this.radioButtonDynamicWEP.Location = new System.Drawing.Point(16, 80);
			this.radioButtonDynamicWEP.Name = "radioButtonDynamicWEP";
			this.radioButtonDynamicWEP.Size = new System.Drawing.Size(148, 16);
			this.radioButtonDynamicWEP.TabIndex = 23;
			this.radioButtonDynamicWEP.Text = "Dynamic WEP (802.1x)";
			this.radioButtonDynamicWEP.CheckedChanged += new System.EventHandler(this.radioButtonDynamicWEP_CheckedChanged);
			// 
			// radioButtonStaticWEP
			// 
			this.radioButtonStaticWEP.Location = new System.Drawing.Point(16, 56);
			this.radioButtonStaticWEP.Name = "radioButtonStaticWEP";
			this.radioButtonStaticWEP.Size = new System.Drawing.Size(92, 16);
			this.radioButtonStaticWEP.TabIndex = 22;
			this.radioButtonStaticWEP.Text = "Static WEP";
			this.radioButtonStaticWEP.CheckedChanged += new System.EventHandler(this.radioButtonStaticWEP_CheckedChanged);
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.Checked = true;
			this.radioButtonNone.Location = new System.Drawing.Point(16, 28);
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.Size = new System.Drawing.Size(116, 24);
			this.radioButtonNone.TabIndex = 21;
			this.radioButtonNone.TabStop = true;
			this.radioButtonNone.Text = "None";
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
			// 
			// ultraLabel25
			// 
			this.ultraLabel25.AutoSize = true;
			this.ultraLabel25.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel25.Enabled = false;
			this.ultraLabel25.Location = new System.Drawing.Point(56, 149);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(49, 13);
			this.ultraLabel25.TabIndex = 30;
			this.ultraLabel25.Text = "Protocol:";
			// 
			// comboBoxWPA
			// 
			this.comboBoxWPA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWPA.Items.AddRange(new object[] {
            "EAP-FAST",
            "TTLS",
            "PEAP",
            "LEAP",
            PRE_SHARE_KEY});
			this.comboBoxWPA.Location = new System.Drawing.Point(116, 146);
			this.comboBoxWPA.Name = "comboBoxWPA";
			this.comboBoxWPA.Size = new System.Drawing.Size(136, 21);
			this.comboBoxWPA.TabIndex = 26;
			this.comboBoxWPA.SelectedIndexChanged += new System.EventHandler(this.comboBoxWPA_SelectedIndexChanged);
			// 
			// ultraLabel45
			// 
			this.ultraLabel45.AutoSize = true;
			this.ultraLabel45.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel45.Enabled = false;
			this.ultraLabel45.Location = new System.Drawing.Point(56, 100);
			this.ultraLabel45.Name = "ultraLabel45";
			this.ultraLabel45.Size = new System.Drawing.Size(49, 13);
			this.ultraLabel45.TabIndex = 28;
			this.ultraLabel45.Text = "Protocol:";
			// 
			// comboBoxDynamicWEP
			// 
			this.comboBoxDynamicWEP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDynamicWEP.Enabled = false;
			this.comboBoxDynamicWEP.Items.AddRange(new object[] {
            "EAP-FAST",
            "TTLS",
            "PEAP",
            "LEAP"});
			this.comboBoxDynamicWEP.Location = new System.Drawing.Point(116, 96);
			this.comboBoxDynamicWEP.Name = "comboBoxDynamicWEP";
			this.comboBoxDynamicWEP.Size = new System.Drawing.Size(136, 21);
			this.comboBoxDynamicWEP.TabIndex = 24;
			this.comboBoxDynamicWEP.SelectedIndexChanged += new System.EventHandler(this.comboBoxDynamicWEP_SelectedIndexChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.swep);
			this.tabPage4.Controls.Add(this.ultraButton4);
			this.tabPage4.Controls.Add(this.wpapsk);
			this.tabPage4.Controls.Add(this.dwep);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(300, 310);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Settings";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// swep
			// 
			this.swep.BackColor = System.Drawing.Color.Transparent;
			this.swep.Controls.Add(this.checkBox1);
			this.swep.Controls.Add(this.ultraTextEditorWepKey4);
			this.swep.Controls.Add(this.ultraLabel31);
			this.swep.Controls.Add(this.ultraTextEditorWepKey3);
			this.swep.Controls.Add(this.ultraTextEditorWepKey2);
			this.swep.Controls.Add(this.ultraLabel27);
			this.swep.Controls.Add(this.ultraLabel28);
			this.swep.Controls.Add(this.ultraLabel29);
			this.swep.Controls.Add(this.ultraTextEditorWepKey1);
			this.swep.Controls.Add(this.ultraLabel32);
			this.swep.Controls.Add(this.comboBoxActiveWepKey);
			this.swep.Location = new System.Drawing.Point(13, 23);
			this.swep.Name = "swep";
			this.swep.Size = new System.Drawing.Size(284, 204);
			this.swep.TabIndex = 32;
			this.swep.TabStop = false;
			this.swep.Text = "Static WEP Settings";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(80, 132);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(204, 24);
			this.checkBox1.TabIndex = 35;
			this.checkBox1.Text = "Keys entered in hexadecimal format";
			this.checkBox1.Visible = false;
			// 
			// ultraTextEditorWepKey4
			// 
			this.ultraTextEditorWepKey4.Location = new System.Drawing.Point(80, 108);
			this.ultraTextEditorWepKey4.Name = "ultraTextEditorWepKey4";
			this.ultraTextEditorWepKey4.PasswordChar = '*';
			this.ultraTextEditorWepKey4.Size = new System.Drawing.Size(192, 20);
			this.ultraTextEditorWepKey4.TabIndex = 34;
			// 
			// ultraLabel31
			// 
			this.ultraLabel31.AutoSize = true;
			this.ultraLabel31.Location = new System.Drawing.Point(8, 108);
			this.ultraLabel31.Name = "ultraLabel31";
			this.ultraLabel31.Size = new System.Drawing.Size(65, 13);
			this.ultraLabel31.TabIndex = 15;
			this.ultraLabel31.Text = "WEP Key 4:";
			// 
			// ultraTextEditorWepKey3
			// 
			this.ultraTextEditorWepKey3.Location = new System.Drawing.Point(80, 80);
			this.ultraTextEditorWepKey3.Name = "ultraTextEditorWepKey3";
			this.ultraTextEditorWepKey3.PasswordChar = '*';
			this.ultraTextEditorWepKey3.Size = new System.Drawing.Size(192, 20);
			this.ultraTextEditorWepKey3.TabIndex = 33;
			// 
			// ultraTextEditorWepKey2
			// 
			this.ultraTextEditorWepKey2.Location = new System.Drawing.Point(80, 52);
			this.ultraTextEditorWepKey2.Name = "ultraTextEditorWepKey2";
			this.ultraTextEditorWepKey2.PasswordChar = '*';
			this.ultraTextEditorWepKey2.Size = new System.Drawing.Size(192, 20);
			this.ultraTextEditorWepKey2.TabIndex = 32;
			// 
			// ultraLabel27
			// 
			this.ultraLabel27.AutoSize = true;
			this.ultraLabel27.Location = new System.Drawing.Point(8, 84);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(65, 13);
			this.ultraLabel27.TabIndex = 10;
			this.ultraLabel27.Text = "WEP Key 3:";
			// 
			// ultraLabel28
			// 
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.Location = new System.Drawing.Point(8, 56);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(65, 13);
			this.ultraLabel28.TabIndex = 9;
			this.ultraLabel28.Text = "WEP Key 2:";
			// 
			// ultraLabel29
			// 
			this.ultraLabel29.AutoSize = true;
			this.ultraLabel29.Location = new System.Drawing.Point(8, 28);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(65, 13);
			this.ultraLabel29.TabIndex = 8;
			this.ultraLabel29.Text = "WEP Key 1:";
			// 
			// ultraTextEditorWepKey1
			// 
			this.ultraTextEditorWepKey1.Location = new System.Drawing.Point(80, 24);
			this.ultraTextEditorWepKey1.Name = "ultraTextEditorWepKey1";
			this.ultraTextEditorWepKey1.PasswordChar = '*';
			this.ultraTextEditorWepKey1.Size = new System.Drawing.Size(192, 20);
			this.ultraTextEditorWepKey1.TabIndex = 31;
			// 
			// ultraLabel32
			// 
			this.ultraLabel32.AutoSize = true;
			this.ultraLabel32.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel32.Location = new System.Drawing.Point(8, 168);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Size = new System.Drawing.Size(89, 13);
			this.ultraLabel32.TabIndex = 18;
			this.ultraLabel32.Text = "Active WEP Key:";
			// 
			// comboBoxActiveWepKey
			// 
			this.comboBoxActiveWepKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxActiveWepKey.Items.AddRange(new object[] {
            "Wep Key 1 Active",
            "Wep Key 2 Active",
            "Wep Key 3 Active",
            "Wep Key 4 Active"});
			this.comboBoxActiveWepKey.Location = new System.Drawing.Point(128, 164);
			this.comboBoxActiveWepKey.Name = "comboBoxActiveWepKey";
			this.comboBoxActiveWepKey.Size = new System.Drawing.Size(144, 21);
			this.comboBoxActiveWepKey.TabIndex = 36;
			this.comboBoxActiveWepKey.SelectedIndexChanged += new System.EventHandler(this.comboBoxActiveWepKey_SelectedIndexChanged);
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(194, 310);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(104, 24);
			this.ultraButton4.TabIndex = 47;
			this.ultraButton4.Text = "Factory Defaults";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// wpapsk
			// 
			this.wpapsk.BackColor = System.Drawing.Color.Transparent;
			this.wpapsk.Controls.Add(this.ultraLabel49);
			this.wpapsk.Controls.Add(this.ultraTextEditorPSK);
			this.wpapsk.Location = new System.Drawing.Point(14, 23);
			this.wpapsk.Name = "wpapsk";
			this.wpapsk.Size = new System.Drawing.Size(284, 64);
			this.wpapsk.TabIndex = 33;
			this.wpapsk.TabStop = false;
			this.wpapsk.Text = "WPA-PSK Settings";
			// 
			// ultraLabel49
			// 
			this.ultraLabel49.AutoSize = true;
			this.ultraLabel49.Location = new System.Drawing.Point(8, 32);
			this.ultraLabel49.Name = "ultraLabel49";
			this.ultraLabel49.Size = new System.Drawing.Size(79, 13);
			this.ultraLabel49.TabIndex = 8;
			this.ultraLabel49.Text = "Preshared Key:";
			// 
			// ultraTextEditorPSK
			// 
			this.ultraTextEditorPSK.Location = new System.Drawing.Point(96, 28);
			this.ultraTextEditorPSK.Name = "ultraTextEditorPSK";
			this.ultraTextEditorPSK.PasswordChar = '*';
			this.ultraTextEditorPSK.Size = new System.Drawing.Size(180, 20);
			this.ultraTextEditorPSK.TabIndex = 30;
			this.ultraTextEditorPSK.Text = "18718797298172jhkhku";
			// 
			// dwep
			// 
			this.dwep.BackColor = System.Drawing.Color.Transparent;
			this.dwep.Controls.Add(this.checkBoxServerCertificateValidation);
			this.dwep.Controls.Add(this.ultraTextEditorServerCommonName2);
			this.dwep.Controls.Add(this.ultraLabel24);
			this.dwep.Controls.Add(this.ultraTextEditorServerCommonName1);
			this.dwep.Controls.Add(this.ultraLabel23);
			this.dwep.Controls.Add(this.ultraTextEditorOuterName);
			this.dwep.Controls.Add(this.ultraLabel21);
			this.dwep.Controls.Add(this.ultraLabel20);
			this.dwep.Controls.Add(this.ultraTextEditorEAPPassword);
			this.dwep.Controls.Add(this.ultraLabel19);
			this.dwep.Controls.Add(this.ultraTextEditorEAPUser);
			this.dwep.Controls.Add(this.ultraLabel33);
			this.dwep.Controls.Add(this.comboBoxInnerAuthentication);
			this.dwep.Location = new System.Drawing.Point(14, 23);
			this.dwep.Name = "dwep";
			this.dwep.Size = new System.Drawing.Size(284, 231);
			this.dwep.TabIndex = 34;
			this.dwep.TabStop = false;
			this.dwep.Text = "LEAP Settings";
			// 
			// checkBoxServerCertificateValidation
			// 
			this.checkBoxServerCertificateValidation.Location = new System.Drawing.Point(12, 191);
			this.checkBoxServerCertificateValidation.Name = "checkBoxServerCertificateValidation";
			this.checkBoxServerCertificateValidation.Size = new System.Drawing.Size(190, 17);
			this.checkBoxServerCertificateValidation.TabIndex = 46;
			this.checkBoxServerCertificateValidation.Text = "Validate Server Certificate";
			this.checkBoxServerCertificateValidation.CheckedChanged += new System.EventHandler(this.checkBoxServerCertificateValidation_CheckedChanged);
			// 
			// ultraTextEditorServerCommonName2
			// 
			this.ultraTextEditorServerCommonName2.Location = new System.Drawing.Point(147, 160);
			this.ultraTextEditorServerCommonName2.Name = "ultraTextEditorServerCommonName2";
			this.ultraTextEditorServerCommonName2.Size = new System.Drawing.Size(128, 20);
			this.ultraTextEditorServerCommonName2.TabIndex = 45;
			// 
			// ultraLabel24
			// 
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel24.Location = new System.Drawing.Point(12, 164);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(125, 13);
			this.ultraLabel24.TabIndex = 42;
			this.ultraLabel24.Text = "Server Common Name 2:";
			// 
			// ultraTextEditorServerCommonName1
			// 
			this.ultraTextEditorServerCommonName1.Location = new System.Drawing.Point(147, 132);
			this.ultraTextEditorServerCommonName1.Name = "ultraTextEditorServerCommonName1";
			this.ultraTextEditorServerCommonName1.Size = new System.Drawing.Size(128, 20);
			this.ultraTextEditorServerCommonName1.TabIndex = 44;
			// 
			// ultraLabel23
			// 
			this.ultraLabel23.AutoSize = true;
			this.ultraLabel23.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel23.Location = new System.Drawing.Point(12, 136);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(125, 13);
			this.ultraLabel23.TabIndex = 40;
			this.ultraLabel23.Text = "Server Common Name 1:";
			// 
			// ultraTextEditorOuterName
			// 
			this.ultraTextEditorOuterName.Location = new System.Drawing.Point(147, 104);
			this.ultraTextEditorOuterName.Name = "ultraTextEditorOuterName";
			this.ultraTextEditorOuterName.Size = new System.Drawing.Size(128, 20);
			this.ultraTextEditorOuterName.TabIndex = 43;
			// 
			// ultraLabel21
			// 
			this.ultraLabel21.AutoSize = true;
			this.ultraLabel21.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel21.Location = new System.Drawing.Point(12, 108);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(67, 13);
			this.ultraLabel21.TabIndex = 38;
			this.ultraLabel21.Text = "Outer Name:";
			// 
			// ultraLabel20
			// 
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Location = new System.Drawing.Point(12, 80);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(105, 13);
			this.ultraLabel20.TabIndex = 36;
			this.ultraLabel20.Text = "Inner Authentication:";
			// 
			// ultraTextEditorEAPPassword
			// 
			this.ultraTextEditorEAPPassword.Location = new System.Drawing.Point(147, 48);
			this.ultraTextEditorEAPPassword.Name = "ultraTextEditorEAPPassword";
			this.ultraTextEditorEAPPassword.PasswordChar = '*';
			this.ultraTextEditorEAPPassword.Size = new System.Drawing.Size(128, 20);
			this.ultraTextEditorEAPPassword.TabIndex = 41;
			// 
			// ultraLabel19
			// 
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Location = new System.Drawing.Point(12, 52);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(56, 13);
			this.ultraLabel19.TabIndex = 34;
			this.ultraLabel19.Text = "Password:";
			// 
			// ultraTextEditorEAPUser
			// 
			this.ultraTextEditorEAPUser.Location = new System.Drawing.Point(147, 20);
			this.ultraTextEditorEAPUser.Name = "ultraTextEditorEAPUser";
			this.ultraTextEditorEAPUser.Size = new System.Drawing.Size(128, 20);
			this.ultraTextEditorEAPUser.TabIndex = 40;
			// 
			// ultraLabel33
			// 
			this.ultraLabel33.AutoSize = true;
			this.ultraLabel33.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel33.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel33.Name = "ultraLabel33";
			this.ultraLabel33.Size = new System.Drawing.Size(63, 13);
			this.ultraLabel33.TabIndex = 31;
			this.ultraLabel33.Text = "User Name:";
			// 
			// comboBoxInnerAuthentication
			// 
			this.comboBoxInnerAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInnerAuthentication.Items.AddRange(new object[] {
            "PAP",
            "MSCHAPv2",
            "EAP/MSCHAPv2",
            "EAP/MD5",
            "EAP/GTC"});
			this.comboBoxInnerAuthentication.Location = new System.Drawing.Point(147, 76);
			this.comboBoxInnerAuthentication.Name = "comboBoxInnerAuthentication";
			this.comboBoxInnerAuthentication.Size = new System.Drawing.Size(128, 21);
			this.comboBoxInnerAuthentication.TabIndex = 42;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.ultraButton5);
			this.tabPage5.Controls.Add(this.groupBox3);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(300, 310);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Certificate";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// ultraButton5
			// 
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton5.Location = new System.Drawing.Point(194, 356);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(104, 24);
			this.ultraButton5.TabIndex = 57;
			this.ultraButton5.Text = "Factory Defaults";
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.btnShowCertInfo);
			this.groupBox3.Controls.Add(this.button1);
			this.groupBox3.Controls.Add(this.ultraTextEditorRootCertificatePassword);
			this.groupBox3.Controls.Add(this.ultraTextEditorRootCertificate);
			this.groupBox3.Controls.Add(this.radioButtonUploadCertificate);
			this.groupBox3.Controls.Add(this.radioButtonfactoryDefaultCertificate);
			this.groupBox3.Controls.Add(this.radioButtonUseCurrentCertificate);
			this.groupBox3.Controls.Add(this.ultraLabel22);
			this.groupBox3.Controls.Add(this.ultraLabel26);
			this.groupBox3.Location = new System.Drawing.Point(14, 15);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(284, 189);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Certificate";
			// 
			// btnShowCertInfo
			// 
			this.btnShowCertInfo.Enabled = false;
			this.btnShowCertInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnShowCertInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowCertInfo.Location = new System.Drawing.Point(213, 147);
			this.btnShowCertInfo.Name = "btnShowCertInfo";
			this.btnShowCertInfo.Size = new System.Drawing.Size(64, 24);
			this.btnShowCertInfo.TabIndex = 56;
			this.btnShowCertInfo.Text = "Show Info";
			this.btnShowCertInfo.Click += new System.EventHandler(this.btnShowCertInfo_Click);
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(213, 115);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 54;
			this.button1.Text = "Browse...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ultraTextEditorRootCertificatePassword
			// 
			this.ultraTextEditorRootCertificatePassword.Enabled = false;
			this.ultraTextEditorRootCertificatePassword.Location = new System.Drawing.Point(82, 147);
			this.ultraTextEditorRootCertificatePassword.Name = "ultraTextEditorRootCertificatePassword";
			this.ultraTextEditorRootCertificatePassword.PasswordChar = '*';
			this.ultraTextEditorRootCertificatePassword.Size = new System.Drawing.Size(120, 20);
			this.ultraTextEditorRootCertificatePassword.TabIndex = 55;
			// 
			// ultraTextEditorRootCertificate
			// 
			this.ultraTextEditorRootCertificate.Enabled = false;
			this.ultraTextEditorRootCertificate.Location = new System.Drawing.Point(82, 115);
			this.ultraTextEditorRootCertificate.Name = "ultraTextEditorRootCertificate";
			this.ultraTextEditorRootCertificate.Size = new System.Drawing.Size(120, 20);
			this.ultraTextEditorRootCertificate.TabIndex = 53;
			// 
			// radioButtonUploadCertificate
			// 
			this.radioButtonUploadCertificate.Location = new System.Drawing.Point(16, 88);
			this.radioButtonUploadCertificate.Name = "radioButtonUploadCertificate";
			this.radioButtonUploadCertificate.Size = new System.Drawing.Size(136, 16);
			this.radioButtonUploadCertificate.TabIndex = 52;
			this.radioButtonUploadCertificate.Text = "Download certificate";
			this.radioButtonUploadCertificate.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButtonfactoryDefaultCertificate
			// 
			this.radioButtonfactoryDefaultCertificate.Location = new System.Drawing.Point(16, 48);
			this.radioButtonfactoryDefaultCertificate.Name = "radioButtonfactoryDefaultCertificate";
			this.radioButtonfactoryDefaultCertificate.Size = new System.Drawing.Size(216, 32);
			this.radioButtonfactoryDefaultCertificate.TabIndex = 51;
			this.radioButtonfactoryDefaultCertificate.Text = "Re-install the factory default certificate (issued by Intermec)";
			this.radioButtonfactoryDefaultCertificate.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// radioButtonUseCurrentCertificate
			// 
			this.radioButtonUseCurrentCertificate.Checked = true;
			this.radioButtonUseCurrentCertificate.Location = new System.Drawing.Point(16, 18);
			this.radioButtonUseCurrentCertificate.Name = "radioButtonUseCurrentCertificate";
			this.radioButtonUseCurrentCertificate.Size = new System.Drawing.Size(264, 28);
			this.radioButtonUseCurrentCertificate.TabIndex = 50;
			this.radioButtonUseCurrentCertificate.TabStop = true;
			this.radioButtonUseCurrentCertificate.Text = "Use current certificate ()";
			this.radioButtonUseCurrentCertificate.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
			// 
			// ultraLabel22
			// 
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel22.Enabled = false;
			this.ultraLabel22.Location = new System.Drawing.Point(16, 155);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(56, 13);
			this.ultraLabel22.TabIndex = 30;
			this.ultraLabel22.Text = "Password:";
			// 
			// ultraLabel26
			// 
			this.ultraLabel26.AutoSize = true;
			this.ultraLabel26.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel26.Enabled = false;
			this.ultraLabel26.Location = new System.Drawing.Point(16, 123);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(32, 13);
			this.ultraLabel26.TabIndex = 28;
			this.ultraLabel26.Text = "Path:";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ultraLabelSignalStrength);
			this.groupBox1.Controls.Add(this.picSignalStrengthValue);
			this.groupBox1.Controls.Add(this.ultraLabelState);
			this.groupBox1.Controls.Add(this.ultraLabelSpeed);
			this.groupBox1.Controls.Add(this.ultraLabelConnected);
			this.groupBox1.Controls.Add(this.ultraLabel4);
			this.groupBox1.Controls.Add(this.ultraLabel3);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Location = new System.Drawing.Point(16, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 104);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection";
			// 
			// ultraLabelSignalStrength
			// 
			this.ultraLabelSignalStrength.AutoSize = true;
			this.ultraLabelSignalStrength.Location = new System.Drawing.Point(180, 60);
			this.ultraLabelSignalStrength.Name = "ultraLabelSignalStrength";
			this.ultraLabelSignalStrength.Size = new System.Drawing.Size(30, 13);
			this.ultraLabelSignalStrength.TabIndex = 8;
			this.ultraLabelSignalStrength.Text = "80 %";
			// 
			// picSignalStrengthValue
			// 
			this.picSignalStrengthValue.Image = ((System.Drawing.Image)(resources.GetObject("picSignalStrengthValue.Image")));
			this.picSignalStrengthValue.Location = new System.Drawing.Point(152, 56);
			this.picSignalStrengthValue.Name = "picSignalStrengthValue";
			this.picSignalStrengthValue.Size = new System.Drawing.Size(20, 20);
			this.picSignalStrengthValue.TabIndex = 7;
			this.picSignalStrengthValue.TabStop = false;
			// 
			// ultraLabelState
			// 
			this.ultraLabelState.AutoSize = true;
			this.ultraLabelState.Location = new System.Drawing.Point(152, 80);
			this.ultraLabelState.Name = "ultraLabelState";
			this.ultraLabelState.Size = new System.Drawing.Size(73, 13);
			this.ultraLabelState.TabIndex = 6;
			this.ultraLabelState.Text = "Authenticated";
			// 
			// ultraLabelSpeed
			// 
			this.ultraLabelSpeed.AutoSize = true;
			this.ultraLabelSpeed.Location = new System.Drawing.Point(152, 40);
			this.ultraLabelSpeed.Name = "ultraLabelSpeed";
			this.ultraLabelSpeed.Size = new System.Drawing.Size(48, 13);
			this.ultraLabelSpeed.TabIndex = 5;
			this.ultraLabelSpeed.Text = "11 Mbps";
			// 
			// ultraLabelConnected
			// 
			this.ultraLabelConnected.AutoSize = true;
			this.ultraLabelConnected.Location = new System.Drawing.Point(152, 20);
			this.ultraLabelConnected.Name = "ultraLabelConnected";
			this.ultraLabelConnected.Size = new System.Drawing.Size(59, 13);
			this.ultraLabelConnected.TabIndex = 4;
			this.ultraLabelConnected.Text = "Connected";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(16, 80);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(78, 13);
			this.ultraLabel4.TabIndex = 3;
			this.ultraLabel4.Text = "Authentication:";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(16, 60);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(82, 13);
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "Signal Strength:";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(41, 13);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Speed:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(40, 13);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Status:";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.ultraLabelPrinterName);
			this.groupBox2.Controls.Add(this.ultraLabel17);
			this.groupBox2.Controls.Add(this.ultraLabelNetmask);
			this.groupBox2.Controls.Add(this.ultraLabelDefaultRouter);
			this.groupBox2.Controls.Add(this.ultraLabelIPAddress);
			this.groupBox2.Controls.Add(this.ultraLabelIPSelection);
			this.groupBox2.Controls.Add(this.ultraLabel11);
			this.groupBox2.Controls.Add(this.ultraLabel12);
			this.groupBox2.Controls.Add(this.ultraLabel13);
			this.groupBox2.Controls.Add(this.ultraLabel14);
			this.groupBox2.Location = new System.Drawing.Point(16, 124);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(284, 128);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "TCP/IP";
			// 
			// ultraLabelPrinterName
			// 
			this.ultraLabelPrinterName.AutoSize = true;
			this.ultraLabelPrinterName.Location = new System.Drawing.Point(152, 100);
			this.ultraLabelPrinterName.Name = "ultraLabelPrinterName";
			this.ultraLabelPrinterName.Size = new System.Drawing.Size(28, 13);
			this.ultraLabelPrinterName.TabIndex = 16;
			this.ultraLabelPrinterName.Text = "PF2i";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(16, 100);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(64, 13);
			this.ultraLabel17.TabIndex = 15;
			this.ultraLabel17.Text = "DNS Name:";
			// 
			// ultraLabelNetmask
			// 
			this.ultraLabelNetmask.AutoSize = true;
			this.ultraLabelNetmask.Location = new System.Drawing.Point(152, 60);
			this.ultraLabelNetmask.Name = "ultraLabelNetmask";
			this.ultraLabelNetmask.Size = new System.Drawing.Size(76, 13);
			this.ultraLabelNetmask.TabIndex = 14;
			this.ultraLabelNetmask.Text = "255.255.255.0";
			// 
			// ultraLabelDefaultRouter
			// 
			this.ultraLabelDefaultRouter.AutoSize = true;
			this.ultraLabelDefaultRouter.Location = new System.Drawing.Point(152, 80);
			this.ultraLabelDefaultRouter.Name = "ultraLabelDefaultRouter";
			this.ultraLabelDefaultRouter.Size = new System.Drawing.Size(76, 13);
			this.ultraLabelDefaultRouter.TabIndex = 13;
			this.ultraLabelDefaultRouter.Text = "192.168.237.1";
			// 
			// ultraLabelIPAddress
			// 
			this.ultraLabelIPAddress.AutoSize = true;
			this.ultraLabelIPAddress.Location = new System.Drawing.Point(152, 40);
			this.ultraLabelIPAddress.Name = "ultraLabelIPAddress";
			this.ultraLabelIPAddress.Size = new System.Drawing.Size(88, 13);
			this.ultraLabelIPAddress.TabIndex = 12;
			this.ultraLabelIPAddress.Text = "192.168.237.214";
			// 
			// ultraLabelIPSelection
			// 
			this.ultraLabelIPSelection.AutoSize = true;
			this.ultraLabelIPSelection.Location = new System.Drawing.Point(152, 20);
			this.ultraLabelIPSelection.Name = "ultraLabelIPSelection";
			this.ultraLabelIPSelection.Size = new System.Drawing.Size(80, 13);
			this.ultraLabelIPSelection.TabIndex = 11;
			this.ultraLabelIPSelection.Text = "DHCP+BOOTP";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(16, 80);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(79, 13);
			this.ultraLabel11.TabIndex = 10;
			this.ultraLabel11.Text = "Default Router:";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(16, 60);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(73, 13);
			this.ultraLabel12.TabIndex = 9;
			this.ultraLabel12.Text = "Subnet Mask:";
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(16, 40);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(61, 13);
			this.ultraLabel13.TabIndex = 8;
			this.ultraLabel13.Text = "IP Address:";
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(16, 20);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(116, 13);
			this.ultraLabel14.TabIndex = 7;
			this.ultraLabel14.Text = "IP Assignment Method:";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.groupBox5);
			this.tabPage6.Controls.Add(this.chkAcqPAC);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(300, 310);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "PAC";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.PACBrowseButton);
			this.groupBox5.Controls.Add(this.rbPACUpload);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.PACPassword);
			this.groupBox5.Controls.Add(this.rbPACCurrent);
			this.groupBox5.Controls.Add(this.PACPath);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Location = new System.Drawing.Point(13, 57);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(284, 156);
			this.groupBox5.TabIndex = 61;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "PAC";
			// 
			// PACBrowseButton
			// 
			this.PACBrowseButton.Enabled = false;
			this.PACBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PACBrowseButton.Location = new System.Drawing.Point(214, 84);
			this.PACBrowseButton.Name = "PACBrowseButton";
			this.PACBrowseButton.Size = new System.Drawing.Size(64, 24);
			this.PACBrowseButton.TabIndex = 54;
			this.PACBrowseButton.Text = "Browse...";
			this.PACBrowseButton.Click += new System.EventHandler(this.PACBrowseButton_Click);
			// 
			// rbPACUpload
			// 
			this.rbPACUpload.Location = new System.Drawing.Point(17, 62);
			this.rbPACUpload.Name = "rbPACUpload";
			this.rbPACUpload.Size = new System.Drawing.Size(136, 16);
			this.rbPACUpload.TabIndex = 52;
			this.rbPACUpload.Text = "Download PAC";
			this.rbPACUpload.CheckedChanged += new System.EventHandler(this.rbPACUpload_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Enabled = false;
			this.label2.Location = new System.Drawing.Point(17, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 28;
			this.label2.Text = "Path:";
			// 
			// PACPassword
			// 
			this.PACPassword.Enabled = false;
			this.PACPassword.Location = new System.Drawing.Point(83, 116);
			this.PACPassword.Name = "PACPassword";
			this.PACPassword.PasswordChar = '*';
			this.PACPassword.Size = new System.Drawing.Size(120, 20);
			this.PACPassword.TabIndex = 55;
			// 
			// rbPACCurrent
			// 
			this.rbPACCurrent.Checked = true;
			this.rbPACCurrent.Location = new System.Drawing.Point(17, 19);
			this.rbPACCurrent.Name = "rbPACCurrent";
			this.rbPACCurrent.Size = new System.Drawing.Size(264, 28);
			this.rbPACCurrent.TabIndex = 50;
			this.rbPACCurrent.TabStop = true;
			this.rbPACCurrent.Text = "Use current PAC ()";
			this.rbPACCurrent.CheckedChanged += new System.EventHandler(this.rbPACCurrent_CheckedChanged);
			// 
			// PACPath
			// 
			this.PACPath.Enabled = false;
			this.PACPath.Location = new System.Drawing.Point(83, 84);
			this.PACPath.Name = "PACPath";
			this.PACPath.Size = new System.Drawing.Size(120, 20);
			this.PACPath.TabIndex = 53;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Enabled = false;
			this.label1.Location = new System.Drawing.Point(17, 124);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Password:";
			// 
			// chkAcqPAC
			// 
			this.chkAcqPAC.Location = new System.Drawing.Point(13, 20);
			this.chkAcqPAC.Name = "chkAcqPAC";
			this.chkAcqPAC.Size = new System.Drawing.Size(255, 17);
			this.chkAcqPAC.TabIndex = 60;
			this.chkAcqPAC.Text = "Allow Automatic PAC Provisioning";
			this.chkAcqPAC.CheckedChanged += new System.EventHandler(this.chkAcqPAC_CheckedChanged);
			// 
			// NetworkWirelessDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 426);
			this.Name = "NetworkWirelessDlg";
			this.Text = "NetworkWirelessDlg";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.wpa.ResumeLayout(false);
			this.wpa.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.swep.ResumeLayout(false);
			this.swep.PerformLayout();
			this.wpapsk.ResumeLayout(false);
			this.wpapsk.PerformLayout();
			this.dwep.ResumeLayout(false);
			this.dwep.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSignalStrengthValue)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Registers each editable control with the device value it edits in the _relations
		/// collection owned by the base dialog. Status labels and the radio buttons are not
		/// registered here; SetComValue and the SetValue methods fill them instead.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			_relations.Add(ultraTextEditorSSID, _device.UserConfig.Parameters.SSID);
			_relations.Add(cmbAuth, _device.UserConfig.Parameters.Auth);
			_relations.Add(channelTextBox, _device.UserConfig.Parameters.Channel);
			_relations.Add(ultraTextEditorRegion, _device.UserConfig.Parameters.Region2);
			_relations.Add(cmbRoaming, _device.UserConfig.Parameters.Roaming);
			_relations.Add(chkAdHoc, _device.UserConfig.Parameters.AdHoc);
			_relations.Add(ultraTextEditorEAPUser, _device.UserConfig.Parameters.EAPUser);
			_relations.Add(ultraTextEditorEAPPassword, _device.UserConfig.Parameters.EAPPassword);
			_relations.Add(ultraTextEditorOuterName, _device.UserConfig.Parameters.OuterName);
			_relations.Add(ultraTextEditorServerCommonName1, _device.UserConfig.Parameters.ServerCommonName1);
			_relations.Add(ultraTextEditorServerCommonName2, _device.UserConfig.Parameters.ServerCommonName2);
            _relations.Add(comboBoxInnerAuthentication, _device.UserConfig.Parameters.InnerAuthentication);
			_relations.Add(ultraTextEditorWepKey1, _device.UserConfig.Parameters.WepKey1);
			_relations.Add(ultraTextEditorWepKey2, _device.UserConfig.Parameters.WepKey2);
			_relations.Add(ultraTextEditorWepKey3, _device.UserConfig.Parameters.WepKey3);
			_relations.Add(ultraTextEditorWepKey4, _device.UserConfig.Parameters.WepKey4);
			_relations.Add(comboBoxActiveWepKey, _device.UserConfig.Parameters.ActiveWepKey);
			_relations.Add(ultraTextEditorPSK, _device.UserConfig.Parameters.PSK);
			// The certificate and PAC paths pair with entries of UserConfig.Files rather than
			// Parameters, while their passwords stay parameters. The browse handlers write both
			// the text box and the Files entry.
			_relations.Add(ultraTextEditorRootCertificate, _device.UserConfig.Files.RootCertificate);
			_relations.Add(ultraTextEditorRootCertificatePassword, _device.UserConfig.Parameters.RootCertificatePassword);
			_relations.Add(PACPath, _device.UserConfig.Files.RootPAC);
			_relations.Add(PACPassword, _device.UserConfig.Parameters.PACPassword );
		
		}
		/// <summary>
		/// Runs the base load first, then sets the radio buttons from the device (SetValue), fills
		/// the status page (SetComValue) and applies the enable and visibility rules
		/// (SetEnableOnButtons). That last step also writes the selected mode back into the device
		/// parameters, so once loading ends the parameter set can differ from what was read.
		/// </summary>
		protected override void LoadDataToControls()
		{
			base.LoadDataToControls ();
			
			this.SetValue();
			this.SetComValue();
			this.SetEnableOnButtons();

			// The ad hoc box is set last, from an AdHoc value compared case-insensitively with
			// ADHOC, and its CheckedChanged handler then disables the dynamic WEP and WPA choices.
			// SetEnableOnButtons above still saw the checkbox state from before this line.
			this.chkAdHoc.Checked = _device.UserConfig.Parameters.AdHoc.ToString().ToUpper().Equals(@"ADHOC");
		}

		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2); 
		}
		/// <summary>
		/// Fills the status page labels and reloads the WEP keys and preshared key text from the
		/// device. A null connection skips the device speed, signal and state values entirely and
		/// shows the empty-signal image. A connection of any type reads those values, but only a
		/// Network connection is labelled Connected.
		/// </summary>
		private void SetComValue()
		{			
			if(_device.Connection == null)
			{
				this.ultraLabelConnected.Text = "Not Connected";
				this.ultraLabelSpeed.Text = "";
				this.ultraLabelSignalStrength.Text = "";
				this.ultraLabelState.Text = "";
				this.picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_0.png"); 				
			}
			else
			{
				if(_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Network)
				{						
					this.ultraLabelConnected.Text = "Connected";
					this.ultraLabelSpeed.Text = this._device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					this.ultraLabelSignalStrength.Text = this._device.UserConfig.Parameters.SignalStrength.ToString() + " %";			
					SetSignalImage();
					this.ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
				}
				else
				{
					this.ultraLabelConnected.Text = "Not Connected";
					this.ultraLabelSpeed.Text = this._device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					this.ultraLabelSignalStrength.Text = this._device.UserConfig.Parameters.SignalStrength.ToString() + " %";
					SetSignalImage();
					this.ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
				}
			}
			// The TCP/IP values are shown in every connection state, including a null connection.
			this.ultraLabelIPSelection.Text = this._device.UserConfig.Parameters.IPSelection.ToString();
			this.ultraLabelIPAddress.Text = this._device.UserConfig.Parameters.IPAddress.ToString();
			this.ultraLabelNetmask.Text = this._device.UserConfig.Parameters.Netmask.ToString();
			this.ultraLabelDefaultRouter.Text = this._device.UserConfig.Parameters.DefaultRouter.ToString();
			this.ultraLabelPrinterName.Text = this._device.UserConfig.Parameters.PrinterName.ToString();
			this.ultraTextEditorWepKey1.Text = this._device.UserConfig.Parameters.WepKey1.ToString();
			this.ultraTextEditorWepKey2.Text = this._device.UserConfig.Parameters.WepKey2.ToString();
			this.ultraTextEditorWepKey3.Text = this._device.UserConfig.Parameters.WepKey3.ToString();
			this.ultraTextEditorWepKey4.Text = this._device.UserConfig.Parameters.WepKey4.ToString();
			// The active key number becomes the combo item text, e.g. ActiveWepKey 3 gives "Wep
			// Key 3 Active", the third item. Setting Text on a DropDownList combo selects the
			// matching item.
			this.comboBoxActiveWepKey.Text = "Wep Key " + this._device.UserConfig.Parameters.ActiveWepKey.ToString() + " Active";		
			this.ultraTextEditorPSK.Text = this._device.UserConfig.Parameters.PSK.ToString();
		}
		/// <summary>
		/// Rounds the signal percentage to one of six image steps and loads
		/// Wsignal_&lt;step&gt;.png: below 10 gives 0, 10–29 gives 20, 30–49 gives 40, 50–69 gives
		/// 60, 70–89 gives 80, and 90 or more gives 100. For example, 65 becomes 60 and loads
		/// Wsignal_60.png.
		/// </summary>
		private void SetSignalImage()
		{
			int _value = 0;
			try
			{
				// A value Int32.Parse rejects, such as empty or non-numeric text, is caught and
				// treated as 0, so the empty-signal image is shown instead of an exception.
				_value = System.Int32.Parse(_device.UserConfig.Parameters.SignalStrength.ToString());
			}
			catch
			{
				_value = 0;
			}

			if(_value < 10)
				_value = 0;
			else if(_value < 30)
				_value = 20;
			else if(_value < 50)
				_value = 40;
			else if(_value <70 )
				_value = 60;
			else if(_value < 90)
				_value = 80;
			else
				_value=100;

			picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage ("Wsignal_" + _value + ".png"); 
		}
		/// <summary>
		/// Security runs first, so the mode radio buttons are set before the Settings, Certificate
		/// and PAC parts read their own parameters. Each step can raise control events that write
		/// values back to the device.
		/// </summary>
		private void SetValue()
		{
			SetValueSecurity();
			SetValueSettings();
			SetValueCertificate();
			SetValuePAC();
		}
		/// <summary>
		/// Chooses the security radio button from the device flags in a fixed order: WPA ON gives
		/// WPA; else WPA2 ON gives WPA with WPA2 selected; else a non-zero ActiveWepKey gives
		/// static WEP; else EAPType OFF gives None; else dynamic WEP, with the EAP type as
		/// protocol. Both branches of the outer WepOnOff test lead into this same chain. Example:
		/// WPA OFF, WPA2 ON and EAPType OFF check WPA, select WPA2 and show the preshared key
		/// protocol.
		/// </summary>
		private void SetValueSecurity()
		{			
			if(_device.UserConfig.Parameters.WepOnOff.ToString().Equals("OFF"))
			{					
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					// Checking the radio button raises its CheckedChanged handler, which runs
					// SetEnableOnButtons before the WPA type and protocol below are filled in. The
					// two combo assignments then raise their own SelectedIndexChanged handlers,
					// which run it again with the final values.
					this.radioButtonWPA.Checked = true;
					this.cmbWPAopt.Text = "WPA";
					if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					{
						comboBoxWPA.Text = PRE_SHARE_KEY;
					}
					else
					{
						comboBoxWPA.Text  = _device.UserConfig.Parameters.EAPType.ToString();
					}
					// For PEAP and EAP-FAST, a stored EAP/MSCHAPv2 is shown as MSCHAPv2, because
					// the PEAP and FAST setup removes EAP/MSCHAPv2 from the list; any other stored
					// value leaves the combo untouched. For other EAP types the stored text is
					// copied as is.
					if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP" 
						|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
					{
						if (_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2") 
						{
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
						}
					}
					else
					{
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
					}
				}
					//WPA2
				else if(_device.UserConfig.Parameters.WPA2.ToString().Equals("ON"))
				{
					this.radioButtonWPA.Checked = true;
					this.cmbWPAopt.Text  = "WPA2";
					if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					{
						comboBoxWPA.Text  = PRE_SHARE_KEY;
					}
					else
					{
						comboBoxWPA.Text  = _device.UserConfig.Parameters.EAPType.ToString();
					}
					if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP"
						|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
					{
						if (_device.UserConfig.Parameters.InnerAuthentication.ToString ()== "EAP/MSCHAPv2") 
						{
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
						}
					}
					else
					{
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
					}
				}
					//StaticWEP
				else
				{
					// ActiveWepKey is compared as text, so only the exact string 0 means no active
					// key. Any other value, including an empty one, selects static WEP.
					if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						this.radioButtonStaticWEP.Checked = true;
						this.chkAdHoc.Enabled = true;
					}
					//DWEP
					else
					{
						// The two tests are complements, so exactly one runs: OFF selects None,
						// and any other EAP type becomes the dynamic WEP protocol.
						if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							this.radioButtonNone.Checked = true;
							this.chkAdHoc.Enabled = true;
						}
						if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							// The protocol text is set before the radio button, so the
							// SetEnableOnButtons run triggered by checking dynamic WEP already
							// sees the stored EAP type.
							this.comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
							this.radioButtonDynamicWEP.Checked = true;
							this.comboBoxDynamicWEP.Enabled = true;

							if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP"
								|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
							{
								if (_device.UserConfig.Parameters.InnerAuthentication.ToString()== "EAP/MSCHAPv2") 
								{
									comboBoxInnerAuthentication.Text = "MSCHAPv2";
								}
							}
							else
							{
								comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
							}
						}
					}
				}
							
			}
				
				
			//WPA
			else if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
			{
				// Same decision chain as the WepOnOff OFF branch above, reached when WepOnOff
				// holds any other value.
				this.radioButtonWPA.Checked = true;
				this.cmbWPAopt.Text = "WPA";
				if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
				{
					comboBoxWPA.Text  = PRE_SHARE_KEY;
				}
				else
				{
					comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
				}
				if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP"
					|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
				{
					if (_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2") 
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
					}
				}
				else
				{
					comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
				}
			}
				//WPA2
			else if(_device.UserConfig.Parameters.WPA2.ToString().Equals("ON"))
			{
				this.radioButtonWPA.Checked = true;
				this.cmbWPAopt.Text = "WPA2";
				if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
				{
					comboBoxWPA.Text  = PRE_SHARE_KEY;
				}
				else
				{
					comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
				}
				if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP"
					|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
				{
					if (_device.UserConfig.Parameters.InnerAuthentication.ToString ()== "EAP/MSCHAPv2") 
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
					}
				}
				else
				{
					comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
				}
			}
				//StaticWEP
			else
			{
				if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
				{
					this.radioButtonStaticWEP.Checked = true;
					this.chkAdHoc.Enabled = true;
				}
					//DWEP
				else
				{
					if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
					{
						this.radioButtonNone.Checked = true;
						this.chkAdHoc.Enabled = true;
					}
					if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
					{
						this.comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
						this.radioButtonDynamicWEP.Checked = true;
						this.comboBoxDynamicWEP.Enabled = true;

						if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP"
							|| _device.UserConfig.Parameters.EAPType.ToString() == "EAP-FAST")
						{
							if (_device.UserConfig.Parameters.InnerAuthentication.ToString()== "EAP/MSCHAPv2") 
							{
								comboBoxInnerAuthentication.Text = "MSCHAPv2";
							}
						}
						else
						{
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
						}
					}
				}
			}
				
		}
		/// <summary>
		/// Copies the two ON/OFF flags into their checkboxes; any value other than ON unchecks. A
		/// checkbox handler writes ON or OFF back only when the state actually changes, so an
		/// unexpected stored value stays as it is if the box was already unchecked.
		/// </summary>
		protected void SetValueSettings()
		{
			if(_device.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
			{
				this.checkBoxServerCertificateValidation.Checked = true;
			}
			else
			{
				this.checkBoxServerCertificateValidation.Checked = false;
			}
			if(_device.UserConfig.Parameters.ServerPACValidation.ToString().Equals("ON"))
			{
				this.chkAcqPAC.Checked = true;
			}
				
			else
			{
				this.chkAcqPAC.Checked = false;
			}
		}
		/// <summary>
		/// Selects one of the three certificate radio buttons from the prefix of
		/// RootCertificateAction: Current, Factory or Install. A value with none of these prefixes
		/// leaves the radio buttons as they are. In every case, the current certificate name is
		/// written into the first button's caption.
		/// </summary>
		protected void SetValueCertificate()
		{	
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Current"))
			{
				this.radioButtonUseCurrentCertificate.Checked = true;
				this.radioButtonfactoryDefaultCertificate.Checked = false;
				this.radioButtonUploadCertificate.Checked = false;
			}	
			// The greedy pattern replaces everything from the first opening parenthesis to the
			// last closing one. For example, "Use current certificate ()" with RootCertificate
			// root.cer becomes "Use current certificate (root.cer)", and a later load replaces
			// that name again.
			this.radioButtonUseCurrentCertificate.Text = System.Text.RegularExpressions.Regex.Replace(this.radioButtonUseCurrentCertificate.Text , @"\(.*\)" , @"(" + _device.UserConfig.Parameters.RootCertificate.ToString() +  @")" );
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Factory"))
			{
				this.radioButtonUseCurrentCertificate.Checked = false;
				this.radioButtonfactoryDefaultCertificate.Checked = true;
				this.radioButtonUploadCertificate.Checked = false;
			}
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Install"))
			{
				this.radioButtonUseCurrentCertificate.Checked = false;
				this.radioButtonfactoryDefaultCertificate.Checked = false;
				this.radioButtonUploadCertificate.Checked = true;
			}						
		}

		/// <summary>
		/// Puts the current PAC name into the caption the same way as the certificate caption, then
		/// picks the PAC action. With no current PAC, the Use current option is disabled and
		/// Download PAC is forced; otherwise Use current is selected. PACAction is written to the
		/// device directly here, as well as by the radio handlers.
		/// </summary>
		protected void SetValuePAC()
		{
			this.rbPACCurrent.Text = System.Text.RegularExpressions.Regex.Replace(this.rbPACCurrent.Text, @"\(.*\)", @"(" + _device.UserConfig.Parameters.RootPAC.ToString() + @")");
			// Whitespace-only text counts as no PAC, because the value is trimmed before the
			// comparison.
			if (_device.UserConfig.Parameters.RootPAC.ToString().Trim() == "")
			{
				this.rbPACCurrent.Checked = false;
				this.rbPACCurrent.Enabled = false;
				this.rbPACUpload.Checked = true;
				this.EnablePACPath(true);
				_device.UserConfig.Parameters.PACAction.FromString("Install New");
			}
			else
			{
				this.rbPACCurrent.Checked = true;
				this.rbPACCurrent.Enabled = true;
				this.rbPACUpload.Checked = false;
				this.EnablePACPath(false);
				_device.UserConfig.Parameters.PACAction.FromString("Current");
			}
		}
		
		/// <summary>
		/// Restores the default EAP type, WPA, WPA2 and Auth values, then sets the radio buttons
		/// from them again. Checking None raises its handler only when None was not already
		/// checked; in that case SetEnableOnButtons writes the None values over the restored
		/// defaults before SetValueSecurity reads them back.
		/// </summary>
		private void SetFactorydefaultSecurity()
		{
			_device.UserConfig.Parameters.EAPType.SetDefault();
			_device.UserConfig.Parameters.WPA.SetDefault();
			_device.UserConfig.Parameters.WPA2.SetDefault();
			_device.UserConfig.Parameters.Auth.SetDefault();							
			this.radioButtonNone.Checked = true;
			
			this.SetValueSecurity();
					
		}
		/// <summary>
		/// The base SetFactoryDefault call handles the certificate page controls. The action
		/// parameter is reset separately, and SetValueCertificate then checks the matching radio
		/// button.
		/// </summary>
		private void SetFactorydefaultCertificate()
		{
			this.SetFactoryDefault(this.tabPage5);
			_device.UserConfig.Parameters.RootCertificateAction.SetDefault();
			this.SetValueCertificate();
		}
		/// <summary>
		/// Besides the base reset of the EAP settings group, the validation flag and the three
		/// server name parameters are reset here and copied into their controls by hand, the flag
		/// through the same ON test used on load.
		/// </summary>
		private void SetFactorydefaultSettings()
		{
			this.SetFactoryDefault(this.dwep);
			_device.UserConfig.Parameters.ServerCertificateValidation.SetDefault();
			if(_device.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
			{
				this.checkBoxServerCertificateValidation.Checked = true;
			}
			else
			{
				this.checkBoxServerCertificateValidation.Checked = false;
			}
			_device.UserConfig.Parameters.OuterName.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName1.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName2.SetDefault();
			this.ultraTextEditorOuterName.Text = _device.UserConfig.Parameters.OuterName.ToString();
			this.ultraTextEditorServerCommonName1.Text = _device.UserConfig.Parameters.ServerCommonName1.ToString();
			this.ultraTextEditorServerCommonName2.Text = _device.UserConfig.Parameters.ServerCommonName2.ToString();
		}

		private void SetFactorydefaultWEP()
		{
			this.SetFactoryDefault(this.swep);
		}
		
		private void SetFactorydefaultPSK()
		{
			this.SetFactoryDefault(this.wpapsk);
		}
		/// <summary>
		/// Used by the Wireless page's Factory Defaults button, which then refreshes the ad hoc and
		/// roaming values.
		/// </summary>
		private void SetFactorydefaultWireless()
		{
			this.SetFactoryDefault(this.tabPage2);
		}
		private void ultraButtonFactoryDefaults_Click(object sender, System.EventArgs e)
		{
			this.SetFactorydefaultSecurity();
			
		}

		/// <summary>
		/// Resets the Wireless page, then refreshes the ad hoc box from the AdHoc parameter and the
		/// roaming combo from the default Roaming value.
		/// </summary>
		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			this.SetFactorydefaultWireless();
			this.chkAdHoc.Checked = _device.UserConfig.Parameters.AdHoc.ToString().ToUpper().Equals(@"ADHOC");
			this._device.UserConfig.Parameters.Roaming.SetDefault();
			// Maps the stored roaming level to the combo text: 1, 2 and 3 give Level1 to Level3,
			// and 0 gives Roaming Off. Any other value leaves the combo showing its previous
			// selection.
			if(this._device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals(@"1"))
				this.cmbRoaming.Text = "Level1 - Standard";
			else if(this._device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals(@"2"))
				this.cmbRoaming.Text = "Level2 - More Reluctant";
			else if(this._device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals(@"3"))
				this.cmbRoaming.Text = "Level3 - Very Reluctant";
			else if(this._device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals(@"0"))
				this.cmbRoaming.Text = "Roaming Off";
    }

		/// <summary>
		/// Each mode radio button uses this same pair of calls. A switch raises CheckedChanged on
		/// both the button being cleared and the one being checked, so SetEnableOnButtons runs
		/// twice.
		/// </summary>
		private void radioButtonWPA_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			this.SetFlowButtons();
		}

		private void radioButtonWPA2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			this.SetFlowButtons();
		}

		private void radioButtonDynamicWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			this.SetFlowButtons();
		}

		private void radioButtonStaticWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			this.SetFlowButtons();
		}

		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			this.SetFlowButtons();
		}

		/// <summary>
		/// Central rule engine for the security pages. It applies the ad hoc limits first. Then,
		/// for whichever mode radio button is checked, it shows one settings group (static WEP, EAP
		/// settings or preshared key), enables the matching fields and immediately writes that
		/// mode's parameters to the device. It ends with SetAuth and SetFlowButtons, so the
		/// authentication combo and the Next/Apply state are refreshed on every call. With no radio
		/// button checked, only the ad hoc part and those two calls run.
		/// </summary>
		private void SetEnableOnButtons()
		{
			//ad-hoc is on
			if(this.chkAdHoc.Checked)
			{
				radioButtonDynamicWEP.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				radioButtonWPA.Enabled = false;
				comboBoxWPA.Enabled = false;
				this.cmbWPAopt.Enabled = false;
				// Ad hoc networks allow only None or static WEP here, so any EAP type is cleared.
				// The mode branches below run afterwards and can change the enable states set
				// here.
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
			}
			//ad-hoc is off
			else
			{
				radioButtonDynamicWEP.Enabled = true;
				comboBoxDynamicWEP.Enabled = true;
				radioButtonWPA.Enabled = true;
				comboBoxWPA.Enabled = true;
				this.cmbWPAopt.Enabled = true;
			}

			//None
			if(this.radioButtonNone.Checked == true)
			{
				// None still shows the static WEP group, with its fields disabled, and clears
				// every security parameter: WEP off, empty PSK, no EAP type, WPA and WPA2 off, and
				// active key 0.
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				this.cmbWPAopt.Enabled = false;
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				this.chkAdHoc.Enabled = true;
				EnableStaticWEP(false);
				this.EnableCertificate(false);
				ultraButton4.Enabled = false;

				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
                _device.UserConfig.Parameters.WPA2.FromString("OFF");
                _device.UserConfig.Parameters.ActiveWepKey.FromString("0");

			}
				//StaticWEP
			else if(this.radioButtonStaticWEP.Checked == true) 
			{
				// Static WEP keeps ActiveWepKey as chosen in the key combo and turns the other
				// modes' flags off.
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				this.cmbWPAopt.Enabled = false;
				this.chkAdHoc.Enabled = true;
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				EnableStaticWEP(true);
				this.EnableCertificate(false);
				ultraButton4.Enabled = true;
				_device.UserConfig.Parameters.WepOnOff.FromString("ON");
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.WPA2.FromString("OFF");
			}
				//DynamicWEP
			else if(this.radioButtonDynamicWEP.Checked == true)
			{
				// Dynamic WEP shows the EAP settings group; which fields appear depends on the
				// protocol chosen in the dynamic WEP combo.
				ultraLabel45.Enabled = true;
				comboBoxDynamicWEP.Enabled = true;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				this.cmbWPAopt.Enabled = false;
				this.channelTextBox.Enabled = false;
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;

				if (comboBoxDynamicWEP.Text == "PEAP" 
					|| comboBoxDynamicWEP.Text == "EAP-FAST")
				{
					// to be changed during LEAP activation
					if (comboBoxInnerAuthentication.Text == ""
						|| comboBoxInnerAuthentication.Text == "EAP/MSCHAPv2"
						|| comboBoxInnerAuthentication.Text == "PAP" 
						|| comboBoxInnerAuthentication.Text == "Pap")
					{
						// PEAP and EAP-FAST do not offer PAP or EAP/MSCHAPv2, so an empty or such
						// inner method becomes MSCHAPv2 and is written to the device. For example,
						// PEAP with PAP selected ends with InnerAuthentication MSCHAPv2.
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
						_device.UserConfig.Parameters.InnerAuthentication.FromString(this.comboBoxInnerAuthentication.Text);
					}
				}
				// Each protocol shows its own field set. TTLS, PEAP and EAP-FAST enable the
				// certificate group, while LEAP disables it. An empty protocol text matches none
				// of these and keeps the previous field set.
				if (comboBoxDynamicWEP.Text == "TTLS")
				{
					EnableTTLS();
					EnableCertificate(true);
					

				}
				else if(comboBoxDynamicWEP.Text == "LEAP")
				{
					EnableLEAP();
					EnableCertificate(false);
					

				}
				else if(comboBoxDynamicWEP.Text == "PEAP")
				{
					EnablePEAP();
					EnableCertificate(true);
					
				}
				else if(comboBoxDynamicWEP.Text == "EAP-FAST")
				{
					EnableFAST();
					EnableCertificate(true);
					
				}
				ultraButton4.Enabled = true;
				// When the validation checkbox is usable, the certificate group follows its
				// checked state, overriding EnableCertificate above. SetFlowButtons uses this to
				// decide whether the Certificate page comes next.
				if (this.checkBoxServerCertificateValidation.Enabled)
				{
					if (this.checkBoxServerCertificateValidation.Checked)
					{
						this.groupBox3.Enabled = true;
					}
					else
					{
						this.groupBox3.Enabled = false;
					}
				}
				
				// EAPType takes the combo text directly, so an empty protocol stores an empty EAP
				// type.
				_device.UserConfig.Parameters.WepOnOff.FromString("ON");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.EAPType.FromString(comboBoxDynamicWEP.Text);
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.WPA2.FromString("OFF");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");

				// Only TTLS and PEAP offer server certificate validation; for LEAP and EAP-FAST
				// the checkbox is hidden and disabled.
				if (this.comboBoxDynamicWEP.Enabled 
					&& ((this.comboBoxDynamicWEP.Text == "TTLS")
					|| (this.comboBoxDynamicWEP.Text == "PEAP")))
				{
					this.checkBoxServerCertificateValidation.Visible = true;
					this.checkBoxServerCertificateValidation.Enabled = true;
				}
				else
				{
					this.checkBoxServerCertificateValidation.Visible = false;
					this.checkBoxServerCertificateValidation.Enabled = false;
				}
			}
				//WPA
			else if(this.radioButtonWPA.Checked == true)
			{
				// WPA shows the EAP settings group by default. The final else below swaps it for
				// the preshared key group when the protocol is not an EAP method.
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = true;
				comboBoxWPA.Enabled = true;
				this.cmbWPAopt.Enabled = true;
				this.channelTextBox.Enabled = false;
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;

				if (comboBoxWPA.Text == "PEAP"
					|| comboBoxWPA.Text == "EAP-FAST")
				{
					// to be changed during LEAP activation
					if (comboBoxInnerAuthentication.Text == ""
						|| comboBoxInnerAuthentication.Text == "EAP/MSCHAPv2"
						|| comboBoxInnerAuthentication.Text == "PAP" 
						|| comboBoxInnerAuthentication.Text == "Pap")
					{
						
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
						this._device.UserConfig.Parameters.InnerAuthentication.FromString(this.comboBoxInnerAuthentication.Text);
					}
				}
				if (comboBoxWPA.Text == "TTLS")
				{
					// to be changed during LEAP activation
					if ((comboBoxWPA.Text == "TTLS") 
						&& (comboBoxInnerAuthentication.Text == ""))
					{
						// Under TTLS, an empty inner method is stored as MSCHAPv2 without changing
						// the combo; otherwise the combo text is stored.
						this._device.UserConfig.Parameters.InnerAuthentication.FromString("MSCHAPv2");
					}
					else
					{
						this._device.UserConfig.Parameters.InnerAuthentication.FromString(this.comboBoxInnerAuthentication.Text);
					}
					
					EnableTTLS();
					EnableCertificate(true);
					
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else if(comboBoxWPA.Text == "LEAP")
				{
					EnableLEAP();
					EnableCertificate(false);
					
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else if(comboBoxWPA.Text == "PEAP")
				{
					EnablePEAP();
					EnableCertificate(true);
					
					_device.UserConfig.Parameters.PSK.FromString("");
					// PEAP and EAP-FAST have no outer name field, so the stored outer name is
					// cleared.
					_device.UserConfig.Parameters.OuterName.FromString("");
				}
				else if(comboBoxWPA.Text == "EAP-FAST")
				{
					EnableFAST();
					EnableCertificate(true);

					_device.UserConfig.Parameters.PSK.FromString("");
					_device.UserConfig.Parameters.OuterName.FromString("");
				}
				else
				{
					// Any other protocol text, whether the preshared key item or empty, shows the
					// preshared key group instead of the EAP group.
					dwep.Visible = false;
					wpapsk.Visible = true;
					EnableCertificate(false);
				}
				ultraButton4.Enabled = true;
				// For TTLS and PEAP, the certificate group follows the validation checkbox. For
				// example, PEAP with validation unchecked disables it, and SetFlowButtons then
				// makes Settings the last page.
				if (comboBoxWPA.Text == "TTLS"
					|| comboBoxWPA.Text == "PEAP")
				{
					if (this.checkBoxServerCertificateValidation.Checked)
					{
						this.groupBox3.Enabled = true;
					}
					else if (!this.checkBoxServerCertificateValidation.Checked)
					{
						this.groupBox3.Enabled = false;
					}
				}
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				// The WPA type combo decides which of WPA and WPA2 is ON. With neither item
				// selected, both keep their previous values.
				if (this.cmbWPAopt.Text == "WPA")
				{
					_device.UserConfig.Parameters.WPA.FromString("ON");
					_device.UserConfig.Parameters.WPA2.FromString("OFF");
				}
				else if (this.cmbWPAopt.Text == "WPA2")
				{
					_device.UserConfig.Parameters.WPA.FromString("OFF");
					_device.UserConfig.Parameters.WPA2.FromString("ON");
				}
				
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
				// TTLS and PEAP store the protocol directly. Otherwise, a non-empty text is stored
				// unless it is the preshared key item, which stores OFF; an empty text leaves
				// EAPType unchanged.
				if (this.comboBoxWPA.Enabled 
					&& ((comboBoxWPA.Text == "TTLS") || (comboBoxWPA.Text == "PEAP")))
				{
					this.checkBoxServerCertificateValidation.Visible = true;
					this.checkBoxServerCertificateValidation.Enabled = true;
					_device.UserConfig.Parameters.EAPType.FromString(comboBoxWPA.Text);
				}
				else
				{
					this.checkBoxServerCertificateValidation.Visible = false;
					this.checkBoxServerCertificateValidation.Enabled = false;

					if (comboBoxWPA.Text.Equals("") == false)
					{
						if (comboBoxWPA.Text.Contains("Pre-share"))
						{
							_device.UserConfig.Parameters.EAPType.FromString("OFF");
						}
						else 
						{
							_device.UserConfig.Parameters.EAPType.FromString(comboBoxWPA.Text);
						}
					}
				}		
		
				// The preshared key is copied only while its group is shown; every EAP branch
				// above stored an empty PSK instead.
				if (wpapsk.Visible)
					_device.UserConfig.Parameters.PSK.FromString (this. ultraTextEditorPSK.Text);
			}

			this.SetAuth();
			this.SetFlowButtons();
		}

		/// <summary>
		/// Shows every EAP field for TTLS and makes sure PAP and EAP/MSCHAPv2 are in the inner
		/// method list, since PEAP and EAP-FAST remove them. Items are appended, so after a PEAP
		/// visit the designer order PAP, MSCHAPv2, EAP/MSCHAPv2, EAP/MD5, EAP/GTC becomes MSCHAPv2,
		/// EAP/MD5, EAP/GTC, PAP, EAP/MSCHAPv2.
		/// </summary>
		private void EnableTTLS()
		{
			this.dwep.Text="TTLS settings";
			this.ultraLabel20.Enabled = true;
			this.comboBoxInnerAuthentication.Enabled = true;
			this.ultraLabel21.Enabled = true;
			this.ultraTextEditorOuterName.Enabled = true;
			this.ultraLabel23.Enabled = true;
			this.ultraTextEditorServerCommonName1.Enabled = true;
			this.ultraLabel24.Enabled = true;			
			this.ultraTextEditorServerCommonName2.Enabled = true;
			// to be changed during LEAP activation
			this.ultraLabel20.Visible = true;
			this.comboBoxInnerAuthentication.Visible = true;
			this.ultraLabel21.Visible = true;
			this.ultraTextEditorOuterName.Visible = true;
			this.ultraLabel23.Visible = true;
			this.ultraTextEditorServerCommonName1.Visible = true;
			this.ultraLabel24.Visible = true;			
			this.ultraTextEditorServerCommonName2.Visible = true;

			
			// hvis det ikke allerede eksisterer i innerauth listen så bliver det canset ind her!
			bool _flag = false;
			// Either spelling of PAP counts as present, so no duplicate is added.
			foreach (string item in this.comboBoxInnerAuthentication.Items)
			{
				if (item == "PAP" 
					|| item == "Pap")
				{
					_flag = true;
					break;
				}
			}
			if (!_flag)
				this.comboBoxInnerAuthentication.Items.Add("PAP");

			bool _flag2 = false;
			foreach (string item in this.comboBoxInnerAuthentication.Items)
			{
				if (item == "EAP/MSCHAPv2")
				{
					_flag2 = true;
				}
			}
			if (!_flag2)
				this.comboBoxInnerAuthentication.Items.Add("EAP/MSCHAPv2");


			this.checkBoxServerCertificateValidation.Enabled = true;
			this.checkBoxServerCertificateValidation.Visible = true;
			this.chkAcqPAC.Enabled = true;
		}

		/// <summary>
		/// PEAP shows the inner method and server names but hides the outer name, and takes PAP and
		/// EAP/MSCHAPv2 out of the inner method list.
		/// </summary>
		private void EnablePEAP()
		{
			dwep.Text="PEAP settings";
			ultraLabel20.Enabled = true;
			comboBoxInnerAuthentication.Enabled = true;
			ultraLabel21.Enabled = false;
			ultraTextEditorOuterName.Enabled = false;
			ultraLabel23.Enabled = true;
			ultraTextEditorServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ultraTextEditorServerCommonName2.Enabled = true;
			// to be changed during LEAP activation
			ultraLabel20.Visible = true;
			comboBoxInnerAuthentication.Visible = true;
			ultraLabel21.Visible = false;
			ultraTextEditorOuterName.Visible = false;
			ultraLabel23.Visible = true;
			ultraTextEditorServerCommonName1.Visible = true;
			ultraLabel24.Visible = true;
			ultraTextEditorServerCommonName2.Visible = true;
			
			// hvis det findes i innerAuthc. liste, så bliver den fjernet her
			foreach (string item in this.comboBoxInnerAuthentication.Items)
			{
				// All three spellings are removed in one pass as soon as any one is found, and the
				// break leaves the loop right after the list changes. If the removal cleared the
				// selection, the first remaining item is selected, which is MSCHAPv2 with the
				// designer list.
				if ((item == "PAP") 
					|| (item == "EAP/MSCHAPv2") 
					|| (item == "Pap"))
				{
					try
					{
						this.comboBoxInnerAuthentication.Items.Remove("PAP");
						this.comboBoxInnerAuthentication.Items.Remove("Pap");
						this.comboBoxInnerAuthentication.Items.Remove("EAP/MSCHAPv2");
						if (this.comboBoxInnerAuthentication.SelectedIndex < 0 )
						{
							this.comboBoxInnerAuthentication.SelectedIndex = 0;
						}
						break;
					}
					catch
					{}
				}
			}
			
            this.checkBoxServerCertificateValidation.Enabled = true;
            this.checkBoxServerCertificateValidation.Visible = true;
            this.chkAcqPAC.Enabled = true;
		}

		/// <summary>
		/// EAP-FAST leaves only user name and password visible in the EAP group and removes the
		/// same inner methods as PEAP. Automatic PAC provisioning stays available, while server
		/// certificate validation is hidden.
		/// </summary>
		private void EnableFAST()
		{
			dwep.Text="EAP-FAST settings";
			ultraLabel20.Enabled = false;
			comboBoxInnerAuthentication.Enabled = false;
			ultraLabel21.Enabled = false;
			ultraTextEditorOuterName.Enabled = false;
			ultraLabel23.Enabled = false;
			ultraTextEditorServerCommonName1.Enabled = false;
			ultraLabel24.Enabled = false;
			ultraTextEditorServerCommonName2.Enabled = false;
			// to be changed during LEAP activation
			ultraLabel20.Visible = false;
			comboBoxInnerAuthentication.Visible = false;
			ultraLabel21.Visible = false;
			ultraTextEditorOuterName.Visible = false;
			ultraLabel23.Visible = false;
			ultraTextEditorServerCommonName1.Visible = false;
			ultraLabel24.Visible = false;
			ultraTextEditorServerCommonName2.Visible = false;

			// hvis det findes i innerAuthc. liste, så bliver den fjernet her
			foreach (string item in this.comboBoxInnerAuthentication.Items)
			{
				if ((item == "PAP") 
					|| (item == "EAP/MSCHAPv2") 
					|| (item == "Pap"))
				{
					try
					{
						this.comboBoxInnerAuthentication.Items.Remove("PAP");
						this.comboBoxInnerAuthentication.Items.Remove("Pap");
						this.comboBoxInnerAuthentication.Items.Remove("EAP/MSCHAPv2");
						if (this.comboBoxInnerAuthentication.SelectedIndex < 0 )
						{
							this.comboBoxInnerAuthentication.SelectedIndex = 0;
						}
						break;
					}
					catch
					{}
				}
			}

						
			this.checkBoxServerCertificateValidation.Enabled = false;
			this.checkBoxServerCertificateValidation.Visible = false;
			this.chkAcqPAC.Enabled = true;
		}

		/// <summary>
		/// LEAP shows only user name and password, and disables both the certificate validation and
		/// automatic PAC checkboxes.
		/// </summary>
		private void EnableLEAP()
		{
			this.dwep.Text="LEAP settings";
			this.ultraLabel20.Enabled = false;
			this.comboBoxInnerAuthentication.Enabled = false;
			this.ultraLabel21.Enabled = false;
			this.ultraTextEditorOuterName.Enabled = false;
			this.ultraLabel23.Enabled = false;
			this.ultraTextEditorServerCommonName1.Enabled = false;
			this.ultraLabel24.Enabled = false;			
			this.ultraTextEditorServerCommonName2.Enabled = false;
			// to be changed during LEAP activation
			this.ultraLabel20.Visible = false;
			this.comboBoxInnerAuthentication.Visible = false;
			this.ultraLabel21.Visible = false;
			this.ultraTextEditorOuterName.Visible = false;
			this.ultraLabel23.Visible = false;
			this.ultraTextEditorServerCommonName1.Visible = false;
			this.ultraLabel24.Visible = false;			
			this.ultraTextEditorServerCommonName2.Visible = false;

			this.checkBoxServerCertificateValidation.Enabled = false;
			this.checkBoxServerCertificateValidation.Visible = false;
			this.chkAcqPAC.Enabled = false;
		}
		/// <summary>
		/// Enables or disables the four key fields, their labels, the active key combo and the
		/// hidden hex checkbox together.
		/// </summary>
		private void EnableStaticWEP(bool _enable)
		{
			ultraLabel29.Enabled = _enable;
			ultraTextEditorWepKey1.Enabled = _enable;
			ultraLabel28.Enabled = _enable;
			ultraTextEditorWepKey2.Enabled = _enable;
			ultraLabel27.Enabled = _enable;
			ultraTextEditorWepKey3.Enabled = _enable;
			ultraLabel31.Enabled = _enable;
			ultraTextEditorWepKey4.Enabled = _enable;
			ultraLabel32.Enabled = _enable;
			comboBoxActiveWepKey.Enabled = _enable;
			this.checkBox1.Enabled = _enable ;
		}

        /// <summary>
        /// Switches the whole certificate group at once; EnableCertificatePath handles the path
        /// controls inside it.
        /// </summary>
        private void EnableCertificate(bool _enable)
        {          
            groupBox3.Enabled = _enable;
        }
        /// <summary>
        /// Switches the certificate path, browse button and labels. The password box starts
        /// disabled and is enabled only when enabling and CertificateUtil reports that the file at
        /// the current path needs a password. Any exception from that check leaves it disabled.
        /// </summary>
        private void EnableCertificatePath(bool _enable)
        {
            ultraLabel26.Enabled = _enable;
            ultraTextEditorRootCertificate.Enabled = _enable;
            button1.Enabled = _enable;
            ultraLabel22.Enabled = _enable;
            ultraTextEditorRootCertificatePassword.Enabled=false;
			try
			{
				if (_enable)
				{
					if (CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
					{
						ultraTextEditorRootCertificatePassword.Enabled=true;
					}
					else
					{
						ultraTextEditorRootCertificatePassword.Enabled=false;
					}
				}
			}
			catch{}
        }

		/// <summary>
		/// The PAC download path, browse button and password are switched together.
		/// </summary>
		private void EnablePACPath(bool _enable)
		{
			this.PACPath.Enabled = _enable;
			this.PACBrowseButton.Enabled = _enable;
			this.PACPassword.Enabled = _enable;
		}

		/// <summary>
		/// Both PAC handlers act only for the button that became checked, so the clear event of the
		/// other button does not overwrite PACAction.
		/// </summary>
		private void rbPACCurrent_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbPACCurrent.Checked)
			{
				this._device.UserConfig.Parameters.PACAction.FromString("Current");
				this.EnablePACPath(false);
			}
		}
		private void rbPACUpload_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbPACUpload.Checked)
			{
				this._device.UserConfig.Parameters.PACAction.FromString("Install New");
				this.EnablePACPath(true);
			}
		}
		/// <summary>
		/// Each certificate radio handler sets the path controls for its own option on both check
		/// and uncheck; only the checked one writes RootCertificateAction.
		/// </summary>
		private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if (this.radioButtonUseCurrentCertificate.Checked == true)
			{
				this._device.UserConfig.Parameters.RootCertificateAction.FromString("Current");
			}
		}

		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if (this.radioButtonfactoryDefaultCertificate.Checked == true)
			{
				this._device.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
			}
		}
		private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(true);
            if (this.radioButtonUploadCertificate.Checked == true)
            {
                this._device.UserConfig.Parameters.RootCertificateAction.FromString("Install New");
            }
		}

		private void comboBoxActiveWepKey_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.radioButtonStaticWEP.Checked)
				if (this.comboBoxActiveWepKey.SelectedIndex > 1
					&& this.comboBoxActiveWepKey.Text.Equals("0"))
				{
					System.Windows.Forms.MessageBox.Show(this, "Select an Active Wep Key other than zero!", "Error");
				}
		}

		/// <summary>
		/// Reapplies the rules for the new protocol. A change to TTLS after the first protocol
		/// change also stores the current inner method text. The flag is shared with the dynamic
		/// WEP combo, so only the first change of either combo skips that write.
		/// </summary>
		private void comboBoxWPA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			if (comboBoxWPA.Text == "TTLS" && this.isFirstLoadProtocol == false)
			{
				this._device.UserConfig.Parameters.InnerAuthentication.FromString(this.comboBoxInnerAuthentication.Text);
			}
			this.isFirstLoadProtocol = false;
		}

		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
		}

		private void comboBoxDynamicWEP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
			if (comboBoxDynamicWEP.Text == "TTLS" && this.isFirstLoadProtocol == false)
			{
				this._device.UserConfig.Parameters.InnerAuthentication.FromString(this.comboBoxInnerAuthentication.Text);
			}
			this.isFirstLoadProtocol = false;
		}


		/// <summary>
		/// The Settings page has one Factory Defaults button for three groups, and it resets the
		/// group for the current mode: the preshared key group for WPA with PSK, the EAP settings
		/// for other WPA protocols and dynamic WEP, and the static WEP keys for anything else.
		/// </summary>
		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			if(this.radioButtonWPA.Checked)
				if(this.wpapsk.Visible)
					this.SetFactorydefaultPSK();
				else
					this.SetFactorydefaultSettings();
			else if(this.radioButtonDynamicWEP.Checked)
				this.SetFactorydefaultSettings();
			else 
				this.SetFactorydefaultWEP();
    }
		
		/// <summary>
		/// After a file is chosen, its path goes to both the text box and the RootCertificate file
		/// entry, and SetCertificateControls checks whether the file needs a password. Cancelling
		/// changes nothing.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false;
			// The filters are all supported formats first, then PKCS #12, PEM and all files; the
			// dialog opens on the first entry.
			openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog (this) == DialogResult.OK)
			{
				this.ultraTextEditorRootCertificate.Text = openFileDialog1.FileName;
				_device.UserConfig.Files.RootCertificate.FromString(openFileDialog1.FileName); 
				this.SetCertificateControls();					
			}
		}

		/// <summary>
		/// The dialog is shared with the certificate browse button, so its filter is reset on every
		/// use.
		/// </summary>
		private void PACBrowseButton_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false;
			openFileDialog1.Filter = "All supported formats (*.pac)|*.pac|PEM (*.pac)|*.pac|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog (this) == DialogResult.OK)
			{
				this.PACPath.Text = openFileDialog1.FileName;
				_device.UserConfig.Files.RootPAC.FromString(openFileDialog1.FileName);
			}
		}

		/// <summary>
		/// When the chosen certificate needs a password, the password box is enabled and Show Info
		/// stays disabled. Otherwise the password is cleared in both the box and the device, and
		/// Show Info is enabled. If CertificateUtil throws, the path box and password are cleared
		/// and an error box is shown.
		/// </summary>
		private void SetCertificateControls()
		{
			try 
			{							
				if (CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
				{
					this.ultraTextEditorRootCertificatePassword.Enabled = true;
					this.btnShowCertInfo.Enabled = false;
				} 
				else
				{						
					this.ultraTextEditorRootCertificatePassword.Enabled = false;
					this.ultraTextEditorRootCertificatePassword.Text = "";
					_device.UserConfig.Parameters.RootCertificatePassword.FromString("");
					this.btnShowCertInfo.Enabled = true;
				}
            
			} 
			catch 
			{
				this.btnShowCertInfo.Enabled = false;
				this.ultraTextEditorRootCertificatePassword.Enabled = false;
				this.ultraTextEditorRootCertificatePassword.Text = "";
				this.ultraTextEditorRootCertificate.Text = "";
				this._device.UserConfig.Parameters.RootCertificatePassword.FromString("");
          
				System.Windows.Forms.MessageBox.Show(this,"Could not load certificate","Load certificate error",MessageBoxButtons.OK,MessageBoxIcon.Error); 
			}
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkBoxServerCertificateValidation.Checked)
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
			else
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
		}

		private void ultraTextEditor7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Test certificate password i small window
			try
			{
				if (!CertificateUtil.IsValidPassword (
					ultraTextEditorRootCertificate.Text,
					ultraTextEditorRootCertificatePassword.Text))
				{
					ultraTextEditorRootCertificatePassword.Text="";
					btnShowCertInfo.Enabled=false;
				}
				else
				{
					btnShowCertInfo.Enabled=true;
				}
			}
			catch
			{
				ultraTextEditorRootCertificatePassword.Text="";
				btnShowCertInfo.Enabled=false;
			}
		}

		/// <summary>
		/// Shows the certificate named in the path box, opened with the password box contents as
		/// they stand.
		/// </summary>
		private void btnShowCertInfo_Click(object sender, System.EventArgs e)
		{
			CertificateUtil.ShowCert(
				ultraTextEditorRootCertificate.Text,
				ultraTextEditorRootCertificatePassword.Text);
		}

		/// <summary>
		/// Certificate page defaults: checks the factory default certificate, whose handler writes
		/// Factory Default, and returns the PAC choice to Use current.
		/// </summary>
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			this.radioButtonfactoryDefaultCertificate.Checked = true;
			this.rbPACCurrent.Checked = true;
		}

		/// <summary>
		/// Writes ServerPACValidation straight from the checkbox; SetValueSettings reads the same
		/// parameter back into it on load.
		/// </summary>
		private void chkAcqPAC_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkAcqPAC.Checked)
				_device.UserConfig.Parameters.ServerPACValidation.FromString("ON");
			else
				_device.UserConfig.Parameters.ServerPACValidation.FromString("OFF");
		}

		/// <summary>
		/// Sets the text that identifiers the network configuration, either Infrastructure (INFRA) or Ad-Hoc (ADHOC).
		/// </summary>
		private void chkAdHoc_CheckedChanged(object sender, System.EventArgs e)
		{			
			// The Tag records the network mode text. LoadDataToControls checks the box when AdHoc
			// reads ADHOC, the value placed here when the box is checked.
			this.chkAdHoc.Tag = ((CheckBox)sender).Checked ? "ADHOC" : "INFRA";

			if(this.chkAdHoc.Checked)
			{
				radioButtonDynamicWEP.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				radioButtonWPA.Enabled = false;
				comboBoxWPA.Enabled = false;
				this.cmbWPAopt.Enabled = false;
			}
			//ad-hoc is off
			else
			{
				// Unchecking re-enables only the two radio buttons. Their combos stay disabled
				// until SetEnableOnButtons runs, for example when a mode radio button changes.
				radioButtonDynamicWEP.Enabled = true;
				radioButtonWPA.Enabled = true;
			}
		}
		/// <summary>
		/// Handles the CheckChanged event of the checkBoxServerCertificateValidation CheckBox.
		/// </summary>
		private void checkBoxServerCertificateValidation_CheckedChanged(object sender, System.EventArgs e)
		{
			// The certificate group follows this checkbox and SetFlowButtons runs again. So on the
			// Settings page, checking it turns Apply back into Next >, with the Certificate page
			// next.
			if (this.checkBoxServerCertificateValidation.Checked)
			{
				this.groupBox3.Enabled = true;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
			}
			else
			{
				this.groupBox3.Enabled = false;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
			}

			this.SetFlowButtons();
		}
		/// <summary>
		/// Handles the SelectedIndexChanged event of the cmbWPAopt ComboBox to select the type of WPA.
		/// </summary>
		private void cmbWPAopt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any text other than WPA, including none, turns WPA2 on and WPA off.
			if (this.cmbWPAopt.Text == "WPA")
			{
				_device.UserConfig.Parameters.WPA.FromString("ON");
				_device.UserConfig.Parameters.WPA2.FromString("OFF");
			}
			else
			{
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.WPA2.FromString("ON");
			}

		}
		#endregion
		#region diaglog methods
		/// <summary>
		/// True marks the current page as the last one: the third button reads Apply and the first
		/// is enabled. False shows Next &gt; and disables the first button. ultraButton3_Click
		/// tells the two apart by this text.
		/// </summary>
		private void SetApplyAndOK(bool set)
		{
			if (set) 
			{
				this.ultraButton3.Text = "Apply";
				this.ultraButton1.Enabled = true;
			}
			else
			{
				this.ultraButton3.Text = "Next >";
				this.ultraButton1.Enabled = false;
			}
		}

		/// <summary>
		/// Decides from the current page and the security choice whether the wizard ends here, and
		/// enables Back on every page except page 1. Pages 1 and 2 never end the wizard. Security
		/// ends it for None. Settings ends it for static WEP, or when neither EAP-FAST nor the
		/// certificate group applies. Certificate and PAC always end it. Example: WPA with PEAP
		/// ends on Settings with validation unchecked, and goes on to Certificate with it checked.
		/// </summary>
		private void SetFlowButtons()
		{
			bool _isFinshing = false;

			if (this._currTabPage == 1) // Network tab page
			{
				this.buttonBack.Enabled = false;
			}
			else if (this._currTabPage == 2) // Wireless settings tab page
			{
				this.buttonBack.Enabled = true;
			}
			else if (this._currTabPage == 3)  // Security tab page
			{
				this.buttonBack.Enabled = true;
				if (this.radioButtonNone.Checked)
				{
					_isFinshing = true;
				}
			}
			else if (this._currTabPage == 4)  // Settings tab page
			{
				this.buttonBack.Enabled = true;
				// EAP-FAST is tested before the certificate group, so it continues to another page
				// even with the certificate group enabled.
				if (this.radioButtonStaticWEP.Checked)
				{
					_isFinshing = true;
				}
				else if (	((this.comboBoxDynamicWEP.Text.Equals ("EAP-FAST")) && (this.radioButtonDynamicWEP.Checked))
							|| ((this.comboBoxWPA.Text.Equals ("EAP-FAST")) && (this.radioButtonWPA.Checked)))
				{
					//FAST
					_isFinshing = false;
				}
				else if (this.groupBox3.Enabled)
				{
					_isFinshing = false;
				}
				else
				{
					_isFinshing = true;
				}
			}
			else if (this._currTabPage == 5)  // Certificate tab page
			{
				_isFinshing = true;
			}
			else if (this._currTabPage == 6)  // PAC tab page
			{
				_isFinshing = true;
			}
		
			this.SetApplyAndOK(_isFinshing);
		}

		/// <summary>
		/// Handles the click event to the OK button and stores the settings to the printer.
		/// </summary>
		protected override void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// OK validates only the current page before the base dialog handles it; on failure it
			// shows the message from ValidateControls.
			if (this.ValidateControls())
				base.ultraButton1_Click (sender, e);
			else
				System.Windows.Forms.MessageBox.Show(this, this._strError);	
		}
		/// <summary>
		/// Handles the click event to the Next button. 
		/// </summary>
		protected override void ultraButton3_Click(object sender, System.EventArgs e)
		{
			// Validates the current page first. When the button reads Apply, the base handler
			// runs, except that on CPU board revision 2 an EAP-FAST setup with manual
			// provisioning, Download PAC and no PAC path is stopped with a message. Otherwise the
			// wizard moves to another page.
			if(this.ValidateControls())
			{
				if(this.ultraButton3.Text == @"Apply")
					if (this._device.UserConfig.Parameters.CPUBoardRev.Value == 2)
					{
						// The PAC file is required only for EAP-FAST when automatic provisioning is
						// off and "Download PAC" is chosen. An empty path blocks the apply.
						if (( (radioButtonDynamicWEP.Checked && this.comboBoxDynamicWEP.Text.Equals("EAP-FAST"))
							|| (this.radioButtonWPA.Checked && this.comboBoxWPA.Text.Equals("EAP-FAST")) )
							&& !(chkAcqPAC.Checked) && this.rbPACUpload.Checked && this.PACPath.Text.Length<1)
						{
							System.Windows.Forms.MessageBox.Show (this, "Please select .pac file for download.", "Error");
						}
						else									
						{
							base.ultraButton3_Click (sender, e);
						}
					}
				
					else
						base.ultraButton3_Click (sender, e);
				else 
				{
					//PAC virker ikke i BC1.2
					if (this._device.UserConfig.Parameters.CPUBoardRev.Value == 2) 
					{
						// On board revision 2, EAP-FAST skips the Certificate page and goes from
						// Settings straight to PAC (4 to 6); other setups and other revisions step
						// one page.
						if (_currTabPage == 4)
						{
							if (	( (radioButtonDynamicWEP.Checked) && (this.comboBoxDynamicWEP.Text.Equals ("EAP-FAST")) )
									|| ( (this.radioButtonWPA.Checked) && (this.comboBoxWPA.Text.Equals("EAP-FAST")) ))
							{
								this.DisplayTab(this._currTabPage + 2);
							}
							else
							{
								this.DisplayTab(this._currTabPage + 1);
							}
						}
						else
						{
							this.DisplayTab(this._currTabPage + 1);
						}
					}
					else
					{
						this.DisplayTab(this._currTabPage + 1);
					}

					// Runs after every page change so that Back and Next/Apply match the new page.
					this.SetFlowButtons();
				}
			}
			else 
				System.Windows.Forms.MessageBox.Show(this, this._strError);
		}
		/// <summary>
		/// Handles the click event to the "Previous Page" button.
		/// </summary>
		private void buttonPrevious_Click(object sender, System.EventArgs e) 
		{
				// PAC virker ikke i BC 1.2
			if (this.comboBoxDynamicWEP.Text.Equals ("EAP-FAST") 
				&& comboBoxDynamicWEP.Enabled
				|| this.comboBoxWPA.Text.Equals ("EAP-FAST") 
				&& comboBoxWPA.Enabled)
			{
				// With EAP-FAST selected in an enabled protocol combo, going back from PAC skips
				// the Certificate page (6 to 4), mirroring the Next path; every other case steps
				// back one page.
				if (_currTabPage == 6)
				{
					this.DisplayTab(this._currTabPage - 2);  
					this.SetFlowButtons();    
				}
				else
				{
					this.DisplayTab(this._currTabPage - 1);  
					this.SetFlowButtons();    
				}
			}
			else
			{
				this.DisplayTab(this._currTabPage - 1);  
				this.SetFlowButtons();    
			}
		}
		/// <summary>
		/// Enables the selected tab page.
		/// </summary>
		/// <param name="tab">selected tab page</param>
		private void DisplayTab(int tab) 
		{
			// The first call, with _currTabPage still 0, removes all six pages so the tab control
			// starts empty. After that, only the current page is removed before the new one is
			// added, so for tab numbers 1 to 6 one page is in the control at a time.
			if (this._currTabPage == 0) {
				this.tabControl1.Controls.Remove(this.tabPage1);
				this.tabControl1.Controls.Remove(this.tabPage2);
				this.tabControl1.Controls.Remove(this.tabPage3);
				this.tabControl1.Controls.Remove(this.tabPage4);
				this.tabControl1.Controls.Remove(this.tabPage5);
				this.tabControl1.Controls.Remove(this.tabPage6);
			}
			
			switch (_currTabPage) {
				case 1:
					this.tabControl1.Controls.Remove(this.tabPage1);
					break;
				case 2:
					this.tabControl1.Controls.Remove(this.tabPage2);
					break;
				case 3:
					this.tabControl1.Controls.Remove(this.tabPage3);
					break;
				case 4:
					this.tabControl1.Controls.Remove(this.tabPage4);
					break;
				case 5:
					this.tabControl1.Controls.Remove(this.tabPage5);
					break;
				case 6:
					this.tabControl1.Controls.Remove(this.tabPage6);
					break;
				default:
					break;
			}

			// A tab number outside 1 to 6 adds nothing and leaves _currTabPage unchanged, after
			// the current page has already been removed.
			switch(tab) 
			{
				case 1:
					this.tabControl1.Controls.Add(this.tabPage1);
        	this._currTabPage = tab;
					break;
				case 2:
					this.tabControl1.Controls.Add(this.tabPage2);
      		this._currTabPage = tab;
					break;
				case 3:
					this.tabControl1.Controls.Add(this.tabPage3);
        	this._currTabPage = tab;
					// Entering Security with ad hoc on moves a dynamic WEP or WPA selection to
					// None, since ad hoc disables those modes; the None handler then rewrites the
					// security parameters.
					if (this.chkAdHoc.Checked)
					{
						if (this.radioButtonDynamicWEP.Checked || this.radioButtonWPA.Checked)
						{
							this.radioButtonNone.Checked = true;
						}
					}
					break;
				case 4:
					this.tabControl1.Controls.Add(this.tabPage4);
        	this._currTabPage = tab;
					break;
				case 5:
					this.tabControl1.Controls.Add(this.tabPage5);
        	this._currTabPage = tab;
					break;
				case 6:
					this.tabControl1.Controls.Add(this.tabPage6);
					this._currTabPage = tab;
					break;
				default:
					break;
			}
			// With a single page in the control, index 0 is the page just added.
			tabControl1.SelectedIndex = 0;
		}
		/// <summary>
		/// Checks only the fields of the current page and reports the first problem found, in field
		/// order, through _strError. Page 1 has no checks.
		/// </summary>
		private bool ValidateControls()
		{
			bool _state = true;
			this._strError = string.Empty;
  
			if (this._currTabPage == 2)
			{
				if (this.ultraTextEditorSSID.Text.Trim().Length == 0) 
				{
					this._strError = "Please enter a SSID.";
					_state = false;
				}
			}
			else if (this._currTabPage == 3) 
			{
				if (this.comboBoxDynamicWEP.Enabled 
					&& this.comboBoxDynamicWEP.Text.Length == 0) 
				{
					this._strError = "Please select a Protocol.";
					_state = false;
				} 
				else if (this.cmbWPAopt.Enabled
					&& this.cmbWPAopt.Text.Length == 0)
				{
					this._strError =  "Please select a WPA type.";
					_state = false;
				}
				else if (this.comboBoxWPA.Enabled 
					&& this.comboBoxWPA.Text.Length == 0) 
				{
					this._strError = "Please select a Protocol.";
					_state = false;
				} 				
			}
			else if (this._currTabPage == 4) 
			{
				if ( this.radioButtonStaticWEP.Checked)
				{
					try 
					{
						// SelectedIndex + 1 maps the combo to key numbers. No selection (-1) gives
						// case 0 and an error; the third item (index 2) gives case 3, which
						// requires WEP Key 3 to be non-blank after trimming.
						switch (this.comboBoxActiveWepKey.SelectedIndex + 1) 
						{
							case 0: // 0 - disabled
								this._strError = "Please select an Active WEP Key.";
								_state = false;
								break;
							case 1:  // Wep key 1
								if (this.ultraTextEditorWepKey1.Text.Trim().Length == 0) 
								{
									this._strError = "Please enter a value in WEP Key 1.";
									_state = false;
								}
								break;
							case 2:  // Wep key 2
								if (this.ultraTextEditorWepKey2.Text.Trim().Length == 0) 
								{
									this._strError = "Please enter a value in WEP Key 2.";
									_state = false;
								}
								break;
							case 3:  // Wep key 3
								if (this.ultraTextEditorWepKey3.Text.Trim().Length == 0) 
								{
									this._strError = "Please enter a value in WEP Key 3.";
									_state = false;
								}
								break;
							case 4:  // Wep key 4
								if (this.ultraTextEditorWepKey4.Text.Trim().Length == 0) 
								{
									this._strError = "Please enter a value in WEP Key 4.";
									_state = false;
								}
								break;
							default:
								break;
						}
					} 
					catch (Exception exc) 
					{
						// Any exception during the key check becomes the error text, so validation
						// fails rather than throwing.
						this._strError = exc.ToString();
						_state = false;
					}
				} 
				else if (this.wpapsk.Visible)
				{
					// With the preshared key group shown, only a blank key in an enabled box
					// fails.
					if (this.ultraTextEditorPSK.Enabled && this.ultraTextEditorPSK.Text.Trim().Length == 0) 
					{
						this._strError = "Please enter a Preshared Key.";
						_state = false;
					}
				}
				else
				{
					// For EAP methods, each field counts only while enabled, so fields the
					// protocol disables, such as the inner method under LEAP, are not required.
					if (this.ultraTextEditorEAPUser.Enabled && this.ultraTextEditorEAPUser.Text.Trim().Length == 0) 
					{
						this._strError = "Please enter a User Name.";
						_state = false;
					}
					else if (this.ultraTextEditorEAPPassword.Enabled && this.ultraTextEditorEAPPassword.Text.Trim().Length == 0) 
					{
						this._strError = "Please enter a Password.";
						_state = false;
					}
					else if (this.comboBoxInnerAuthentication.Enabled 
						&& this.comboBoxInnerAuthentication.Text.Trim().Length == 0)
					{
						this._strError = "Please enter an Inner Authentication.";
						_state = false;
					}
				}
			}
				//Certifikat
			else if (this._currTabPage == 5)
			{
				// Path and password are required only while enabled, which means when Download
				// certificate is chosen and, for the password, when the file needs one. A wrong
				// password is also cleared, so it must be typed again.
				if (this.ultraTextEditorRootCertificate.Enabled 
					&& this.ultraTextEditorRootCertificate.Text.Trim().Length == 0) 
				{
					this._strError = "Please select a certificate file.";
					_state = false;
				}
				else if (this.ultraTextEditorRootCertificatePassword.Enabled 
					&& this.ultraTextEditorRootCertificatePassword.Text.Trim().Length == 0) 
				{
					this._strError = "Please enter a Password.";
					_state = false;
				}
				else if (
					this.ultraTextEditorRootCertificatePassword.Enabled 
					&& this.ultraTextEditorRootCertificatePassword.Text.Trim().Length != 0
					&& !CertificateUtil.IsValidPassword (
					this.ultraTextEditorRootCertificate.Text.Trim(),
					this.ultraTextEditorRootCertificatePassword.Text.Trim())
					)
				{
					this._strError = "Certificate Password is not correct.";
					_state = false;					
					this.ultraTextEditorRootCertificatePassword.Text="";
				}						
			}				
			else if (this._currTabPage == 6)
			{
				// A PAC file is required only when automatic provisioning is off, Download PAC is
				// chosen and the path box is enabled.
				if (!(this.chkAcqPAC.Checked) && this.rbPACUpload.Checked == true 
					&& this.PACPath.Enabled && this.PACPath.Text.Trim().Length == 0) 
				{
					this._strError = "Please select .pac file for download.";
					_state = false;
				}
			}
			return _state;
		}
		/// <summary>
		/// Shows and fills the authentication combo for the selected mode. It is hidden for None.
		/// Static WEP offers SHARED and shows the stored value. Dynamic WEP drops SHARED, and WPA
		/// is fixed to OPEN, which is then stored.
		/// </summary>
		private void SetAuth()
		{
			//None
			if(this.radioButtonNone.Checked == true)
			{
				this.lblAuth.Visible = false;
				this.cmbAuth.Visible = false;
			}
			//StaticWEP
			else if(this.radioButtonStaticWEP.Checked == true) 
			{
				this.lblAuth.Visible = true;
				this.cmbAuth.Visible = true;
				cmbAuth.Enabled = true;
				bool _flag3 = false;
				// Static WEP supports shared-key authentication, so the "SHARED" item is added
				// once if missing.
				foreach (string item in this.cmbAuth.Items)
				{
					if (item == "SHARED")
					{
						_flag3 = true;
						break;
					}
				}
				if (!_flag3)
					this.cmbAuth.Items.Add ("SHARED");
				this.cmbAuth.Text = _device.UserConfig.Parameters.Auth.ToString ();		
			}
			//DynamicWEP
			else if(this.radioButtonDynamicWEP.Checked == true)
			{
				this.lblAuth.Visible = true;
				this.cmbAuth.Visible = true;
				this.cmbAuth.Enabled = true;

				// Dynamic WEP removes "SHARED". A stored "SHARED" value falls back to "AUTO". The
				// break exits the enumeration right after the list changes.
				foreach (string item in this.cmbAuth.Items)
				{
					if (item == "SHARED")
					{
						try
						{
							this.cmbAuth.Items.Remove("SHARED");
							if (this._device.UserConfig.Parameters.Auth.ToString().Equals("SHARED"))
							{
								this.cmbAuth.Text = "AUTO";
								this._device.UserConfig.Parameters.Auth.FromString(this.cmbAuth.Text);
							}
							else
								this.cmbAuth.Text = this._device.UserConfig.Parameters.Auth.ToString();
							break;
						}
						catch
						{}
					}
				}
			}
			else if(this.radioButtonWPA.Checked == true)
			{
				this.lblAuth.Visible = true;
				this.cmbAuth.Visible = true;
				// WPA uses OPEN here, and the combo is disabled so the user cannot pick another
				// value.
				this.cmbAuth.Text = "OPEN";
				cmbAuth.Enabled = false;
				
				this._device.UserConfig.Parameters.Auth.FromString(this.cmbAuth.Text);				
			}
		}
		#endregion
	}
}
