/*
 * Runs a five-page wireless setup wizard for a device, showing one tab page at a time: connection
 * status, wireless network, security mode, mode-specific settings and certificate. DisplayTab
 * swaps the single visible page and records it in _currTabPage, SetFlowButtons turns Next into
 * Apply once the chosen mode needs no later page, and ValidateControls checks only the page being
 * left. On load, SetValue reads device parameters to pick the security radio button, and every
 * radio or protocol change runs SetEnableOnButtons, which shows the matching panel and writes that
 * mode's parameter values back to the device at once. Setting Checked or Text from code raises the
 * same events as user input, so loading and the factory-default resets also trigger these writes,
 * and the order of steps in those methods matters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Shared.Utilities;
using Quabedor.Shared.Images;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
	/// <summary>
	/// Summary description for NetworkWirelessDlg.
	/// </summary>
	public class NetworkWirelessDlg : dlgSettingsBase2
	{
		/// <summary>
		/// Display text of the last WPA protocol item. SetValueSecurity selects it when WPA is ON
		/// and EAPType is OFF, and SetEnableOnButtons turns any item containing "Pre-share" back
		/// into EAPType OFF, so the two mappings must stay in step.
		/// </summary>
		private const string PRE_SHARE_KEY = "Pre-share key (PSK)";
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label ultraLabelSignalStrength;
		private System.Windows.Forms.PictureBox picSignalStrengthValue;
		private System.Windows.Forms.Label ultraLabelState;
		private System.Windows.Forms.Label ultraLabelSpeed;
		private System.Windows.Forms.Label ultraLabelConnected;
		private System.Windows.Forms.Label ultraLabel4;
		private System.Windows.Forms.Label ultraLabel3;
		private System.Windows.Forms.Label ultraLabel2;
		private System.Windows.Forms.Label ultraLabel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label ultraLabelPrinterName;
		private System.Windows.Forms.Label ultraLabel17;
		private System.Windows.Forms.Label ultraLabelNetmask;
		private System.Windows.Forms.Label ultraLabelDefaultRouter;
		private System.Windows.Forms.Label ultraLabelIPAddress;
		private System.Windows.Forms.Label ultraLabelIPSelection;
		private System.Windows.Forms.Label ultraLabel11;
		private System.Windows.Forms.Label ultraLabel12;
		private System.Windows.Forms.Label ultraLabel13;
		private System.Windows.Forms.Label ultraLabel14;
		private System.Windows.Forms.Button ultraButton7;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label ultraLabel46;
		private System.Windows.Forms.ComboBox comboBoxCountry;
		private System.Windows.Forms.TextBox ultraTextEditorCountryUnLockCode;
		private System.Windows.Forms.Label ultraLabel51;
		private System.Windows.Forms.Label ultraLabel30;
		private System.Windows.Forms.TextBox ultraTextEditorSSID;
		private System.Windows.Forms.Button ultraButtonFactoryDefaults;
		/// <summary>
		/// Group on the Security page that holds the four security-mode radio buttons and both
		/// protocol combos.
		/// </summary>
		private System.Windows.Forms.GroupBox wpa;
		private System.Windows.Forms.RadioButton radioButtonWPA;
		private System.Windows.Forms.RadioButton radioButtonDynamicWEP;
		private System.Windows.Forms.RadioButton radioButtonStaticWEP;
		private System.Windows.Forms.RadioButton radioButtonNone;
		private System.Windows.Forms.Label ultraLabel25;
		private System.Windows.Forms.ComboBox comboBoxWPA;
		private System.Windows.Forms.Label ultraLabel45;
		private System.Windows.Forms.ComboBox comboBoxDynamicWEP;
		private System.Windows.Forms.Button ultraButton4;
		/// <summary>
		/// WPA-PSK panel on the Settings page, placed over the same area as swep and dwep; each
		/// branch of SetEnableOnButtons makes one of the three visible. Its Visible state also
		/// decides whether the PSK is saved, validated or reset.
		/// </summary>
		private System.Windows.Forms.GroupBox wpapsk;
		private System.Windows.Forms.Label ultraLabel49;
		private System.Windows.Forms.TextBox ultraTextEditorPSK;
		/// <summary>
		/// Static WEP panel. It is also the visible panel in None mode, but with its fields
		/// disabled through EnableStaticWEP(false).
		/// </summary>
		private System.Windows.Forms.GroupBox swep;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox ultraTextEditorWepKey4;
		private System.Windows.Forms.Label ultraLabel31;
		private System.Windows.Forms.TextBox ultraTextEditorWepKey3;
		private System.Windows.Forms.TextBox ultraTextEditorWepKey2;
		private System.Windows.Forms.Label ultraLabel27;
		private System.Windows.Forms.Label ultraLabel28;
		private System.Windows.Forms.Label ultraLabel29;
		private System.Windows.Forms.TextBox ultraTextEditorWepKey1;
		private System.Windows.Forms.Label ultraLabel32;
		private System.Windows.Forms.ComboBox comboBoxActiveWepKey;
		/// <summary>
		/// EAP settings panel used for both Dynamic WEP and WPA with TTLS, PEAP or LEAP;
		/// EnableTTLS, EnablePEAP and EnableLEAP rewrite its title and choose which of its fields
		/// are enabled.
		/// </summary>
		private System.Windows.Forms.GroupBox dwep;
		private System.Windows.Forms.CheckBox checkBoxServerCertificateValidation;
		private System.Windows.Forms.TextBox ultraTextEditorServerCommonName2;
		private System.Windows.Forms.Label ultraLabel24;
		private System.Windows.Forms.TextBox ultraTextEditorServerCommonName1;
		private System.Windows.Forms.Label ultraLabel23;
		private System.Windows.Forms.TextBox ultraTextEditorOuterName;
		private System.Windows.Forms.Label ultraLabel21;
		private System.Windows.Forms.Label ultraLabel20;
		private System.Windows.Forms.TextBox ultraTextEditorEAPPassword;
		private System.Windows.Forms.Label ultraLabel19;
		private System.Windows.Forms.TextBox ultraTextEditorEAPUser;
		private System.Windows.Forms.Label ultraLabel33;
		private System.Windows.Forms.ComboBox comboBoxInnerAuthentication;
		private System.Windows.Forms.Button ultraButton5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnShowCertInfo;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox ultraTextEditorRootCertificatePassword;
		private System.Windows.Forms.TextBox ultraTextEditorRootCertificate;
		private System.Windows.Forms.RadioButton radioButtonUploadCertificate;
		private System.Windows.Forms.RadioButton radioButtonfactoryDefaultCertificate;
		private System.Windows.Forms.RadioButton radioButtonUseCurrentCertificate;
		private System.Windows.Forms.Label ultraLabel22;
		private System.Windows.Forms.Label ultraLabel26;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Number, 1 to 5, of the page now shown. It starts at 0, which the first DisplayTab call
		/// treats as a reset that removes every page; SetFlowButtons and ValidateControls both
		/// branch on it.
		/// </summary>
		private int _currTabPage;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Message from the last failed ValidateControls call, shown by the OK and Next/Apply
		/// handlers; each validation starts by clearing it.
		/// </summary>
		private string _strError;
		private System.Windows.Forms.ComboBox cmbRoaming;
		private System.Windows.Forms.Label lblRoaming;
		private System.Windows.Forms.ComboBox cmbAuth;
		private System.Windows.Forms.Label lblAuth;
		/// <summary>
		/// Shared by both protocol combos' change handlers: the first protocol change on either
		/// combo skips saving the TTLS inner authentication, and every later change saves it.
		/// </summary>
		private bool isFirstLoadProtocol = true;

		/// <summary>
		/// DisplayTab must run before SetFlowButtons so that _currTabPage is already 1 when the
		/// buttons are set: Back disabled, Next shown, OK disabled.
		/// </summary>
		public NetworkWirelessDlg()
		{
			InitializeComponent();
			DisplayTab(1);
			SetFlowButtons();
			buttonBack.Visible = true;
		}

	    /// <summary>
	    /// Device-bound form; the pages and flow buttons are set up the same way as in the
	    /// parameterless constructor.
	    /// </summary>
	    public NetworkWirelessDlg(IIPLDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			DisplayTab(1);
			SetFlowButtons();
			buttonBack.Visible = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer;
			// the base then releases its own resources in either case.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkWirelessDlg));
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cmbRoaming = new System.Windows.Forms.ComboBox();
			this.lblRoaming = new System.Windows.Forms.Label();
			this.ultraButton7 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ultraLabel46 = new System.Windows.Forms.Label();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.ultraTextEditorCountryUnLockCode = new System.Windows.Forms.TextBox();
			this.ultraLabel51 = new System.Windows.Forms.Label();
			this.ultraLabel30 = new System.Windows.Forms.Label();
			this.ultraTextEditorSSID = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.ultraButtonFactoryDefaults = new System.Windows.Forms.Button();
			this.wpa = new System.Windows.Forms.GroupBox();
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
			this.lblAuth = new System.Windows.Forms.Label();
			this.cmbAuth = new System.Windows.Forms.ComboBox();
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
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(83, 352);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(160, 352);
			// 
			// ultraButton3
			// 
			this.ultraButton3.Location = new System.Drawing.Point(236, 352);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Size = new System.Drawing.Size(292, 310);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Size = new System.Drawing.Size(300, 336);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point(6, 353);
			this.buttonBack.Click += new System.EventHandler(this.buttonPrevious_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cmbRoaming);
			this.tabPage2.Controls.Add(this.lblRoaming);
			this.tabPage2.Controls.Add(this.ultraButton7);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.ultraLabel30);
			this.tabPage2.Controls.Add(this.ultraTextEditorSSID);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(292, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Wireless";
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
			this.cmbRoaming.Location = new System.Drawing.Point(104, 190);
			this.cmbRoaming.Name = "cmbRoaming";
			this.cmbRoaming.Size = new System.Drawing.Size(164, 21);
			this.cmbRoaming.TabIndex = 31;
			// 
			// lblRoaming
			// 
			this.lblRoaming.AutoSize = true;
			this.lblRoaming.Location = new System.Drawing.Point(19, 198);
			this.lblRoaming.Name = "lblRoaming";
			this.lblRoaming.Size = new System.Drawing.Size(86, 13);
			this.lblRoaming.TabIndex = 30;
			this.lblRoaming.Text = "Roaming setting:";
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(184, 271);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(104, 24);
			this.ultraButton7.TabIndex = 13;
			this.ultraButton7.Text = "Factory Defaults";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.ultraLabel46);
			this.groupBox4.Controls.Add(this.comboBoxCountry);
			this.groupBox4.Controls.Add(this.ultraTextEditorCountryUnLockCode);
			this.groupBox4.Controls.Add(this.ultraLabel51);
			this.groupBox4.Location = new System.Drawing.Point(4, 71);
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
			this.ultraLabel46.Location = new System.Drawing.Point(12, 32);
			this.ultraLabel46.Name = "ultraLabel46";
			this.ultraLabel46.Size = new System.Drawing.Size(85, 13);
			this.ultraLabel46.TabIndex = 28;
			this.ultraLabel46.Text = "Country/Region:";
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCountry.Items.AddRange(new object[] {
																 "USA (FCC)",
																 "Canada (IC)",
																 "EU (ETSI)",
																 "Japan (MKK)"});
			this.comboBoxCountry.Location = new System.Drawing.Point(100, 29);
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.Size = new System.Drawing.Size(164, 21);
			this.comboBoxCountry.TabIndex = 11;
			// 
			// ultraTextEditorCountryUnLockCode
			// 
			this.ultraTextEditorCountryUnLockCode.Location = new System.Drawing.Point(100, 60);
			this.ultraTextEditorCountryUnLockCode.Name = "ultraTextEditorCountryUnLockCode";
			this.ultraTextEditorCountryUnLockCode.PasswordChar = '*';
			this.ultraTextEditorCountryUnLockCode.Size = new System.Drawing.Size(88, 20);
			this.ultraTextEditorCountryUnLockCode.TabIndex = 12;
			// 
			// ultraLabel51
			// 
			this.ultraLabel51.AutoSize = true;
			this.ultraLabel51.Location = new System.Drawing.Point(12, 63);
			this.ultraLabel51.Name = "ultraLabel51";
			this.ultraLabel51.Size = new System.Drawing.Size(72, 13);
			this.ultraLabel51.TabIndex = 9;
			this.ultraLabel51.Text = "Unlock Code:";
			// 
			// ultraLabel30
			// 
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Location = new System.Drawing.Point(8, 19);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(35, 13);
			this.ultraLabel30.TabIndex = 27;
			this.ultraLabel30.Text = "SSID:";
			// 
			// ultraTextEditorSSID
			// 
			this.ultraTextEditorSSID.Location = new System.Drawing.Point(52, 15);
			this.ultraTextEditorSSID.Name = "ultraTextEditorSSID";
			this.ultraTextEditorSSID.Size = new System.Drawing.Size(136, 20);
			this.ultraTextEditorSSID.TabIndex = 10;
			this.ultraTextEditorSSID.Text = "Vendorco";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.cmbAuth);
			this.tabPage3.Controls.Add(this.lblAuth);
			this.tabPage3.Controls.Add(this.ultraButtonFactoryDefaults);
			this.tabPage3.Controls.Add(this.wpa);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(292, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Security";
			// 
			// ultraButtonFactoryDefaults
			// 
			this.ultraButtonFactoryDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButtonFactoryDefaults.Location = new System.Drawing.Point(184, 271);
			this.ultraButtonFactoryDefaults.Name = "ultraButtonFactoryDefaults";
			this.ultraButtonFactoryDefaults.Size = new System.Drawing.Size(104, 24);
			this.ultraButtonFactoryDefaults.TabIndex = 27;
			this.ultraButtonFactoryDefaults.Text = "Factory Defaults";
			this.ultraButtonFactoryDefaults.Click += new System.EventHandler(this.ultraButtonFactoryDefaults_Click);
			// 
			// wpa
			// 
			this.wpa.BackColor = System.Drawing.Color.Transparent;
			this.wpa.Controls.Add(this.radioButtonWPA);
			this.wpa.Controls.Add(this.radioButtonDynamicWEP);
			this.wpa.Controls.Add(this.radioButtonStaticWEP);
			this.wpa.Controls.Add(this.radioButtonNone);
			this.wpa.Controls.Add(this.ultraLabel25);
			this.wpa.Controls.Add(this.comboBoxWPA);
			this.wpa.Controls.Add(this.ultraLabel45);
			this.wpa.Controls.Add(this.comboBoxDynamicWEP);
			this.wpa.Location = new System.Drawing.Point(4, 25);
			this.wpa.Name = "wpa";
			this.wpa.Size = new System.Drawing.Size(284, 180);
			this.wpa.TabIndex = 27;
			this.wpa.TabStop = false;
			this.wpa.Text = "Authentication type";
			// 
			// radioButtonWPA
			// 
			this.radioButtonWPA.Location = new System.Drawing.Point(16, 120);
			this.radioButtonWPA.Name = "radioButtonWPA";
			this.radioButtonWPA.Size = new System.Drawing.Size(188, 16);
			this.radioButtonWPA.TabIndex = 25;
			this.radioButtonWPA.Text = "Wi-Fi Protected Access (WPA)";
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
			this.ultraLabel25.Location = new System.Drawing.Point(56, 140);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(49, 13);
			this.ultraLabel25.TabIndex = 30;
			this.ultraLabel25.Text = "Protocol:";
			// 
			// comboBoxWPA
			// 
			this.comboBoxWPA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWPA.Enabled = false;
			this.comboBoxWPA.Items.AddRange(new object[] {
															 "TTLS",
															 "PEAP",
															 "LEAP",
															 "Pre-share key (PSK)"});
			this.comboBoxWPA.Location = new System.Drawing.Point(116, 136);
			this.comboBoxWPA.Name = "comboBoxWPA";
			this.comboBoxWPA.Size = new System.Drawing.Size(136, 21);
			this.comboBoxWPA.TabIndex = 26;
			this.comboBoxWPA.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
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
			this.swep.Location = new System.Drawing.Point(4, 23);
			this.swep.Name = "swep";
			this.swep.Size = new System.Drawing.Size(284, 204);
			this.swep.TabIndex = 32;
			this.swep.TabStop = false;
			this.swep.Text = "Static WEP Settings (802.11b)";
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
			// 
			// ultraButton4
			// 
			this.ultraButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton4.Location = new System.Drawing.Point(184, 271);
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
			this.wpapsk.Location = new System.Drawing.Point(4, 23);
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
			this.ultraTextEditorPSK.Text = "YOUR_PRESHARED_KEY";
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
			this.dwep.Location = new System.Drawing.Point(4, 23);
			this.dwep.Name = "dwep";
			this.dwep.Size = new System.Drawing.Size(284, 220);
			this.dwep.TabIndex = 34;
			this.dwep.TabStop = false;
			this.dwep.Text = "LEAP Settings";
			// 
			// checkBoxServerCertificateValidation
			// 
			this.checkBoxServerCertificateValidation.Location = new System.Drawing.Point(12, 192);
			this.checkBoxServerCertificateValidation.Name = "checkBoxServerCertificateValidation";
			this.checkBoxServerCertificateValidation.Size = new System.Drawing.Size(152, 16);
			this.checkBoxServerCertificateValidation.TabIndex = 46;
			this.checkBoxServerCertificateValidation.Text = "Validate Server Certificate";
			this.checkBoxServerCertificateValidation.CheckedChanged += new System.EventHandler(this.checkBoxServerCertificateValidation_CheckedChanged);
			// 
			// ultraTextEditorServerCommonName2
			// 
			this.ultraTextEditorServerCommonName2.Location = new System.Drawing.Point(132, 160);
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
			this.ultraTextEditorServerCommonName1.Location = new System.Drawing.Point(132, 132);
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
			this.ultraTextEditorOuterName.Location = new System.Drawing.Point(132, 104);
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
			this.ultraTextEditorEAPPassword.Location = new System.Drawing.Point(132, 48);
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
			this.ultraTextEditorEAPUser.Location = new System.Drawing.Point(132, 20);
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
			this.comboBoxInnerAuthentication.Location = new System.Drawing.Point(132, 76);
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
			// 
			// ultraButton5
			// 
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton5.Location = new System.Drawing.Point(184, 271);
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
			this.groupBox3.Location = new System.Drawing.Point(4, 25);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(284, 192);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Certificate";
			// 
			// btnShowCertInfo
			// 
			this.btnShowCertInfo.Enabled = false;
			this.btnShowCertInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnShowCertInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowCertInfo.Location = new System.Drawing.Point(216, 160);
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
			this.button1.Location = new System.Drawing.Point(216, 128);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 54;
			this.button1.Text = "Browse...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ultraTextEditorRootCertificatePassword
			// 
			this.ultraTextEditorRootCertificatePassword.Enabled = false;
			this.ultraTextEditorRootCertificatePassword.Location = new System.Drawing.Point(72, 160);
			this.ultraTextEditorRootCertificatePassword.Name = "ultraTextEditorRootCertificatePassword";
			this.ultraTextEditorRootCertificatePassword.PasswordChar = '*';
			this.ultraTextEditorRootCertificatePassword.Size = new System.Drawing.Size(120, 20);
			this.ultraTextEditorRootCertificatePassword.TabIndex = 55;
			// 
			// ultraTextEditorRootCertificate
			// 
			this.ultraTextEditorRootCertificate.Enabled = false;
			this.ultraTextEditorRootCertificate.Location = new System.Drawing.Point(72, 128);
			this.ultraTextEditorRootCertificate.Name = "ultraTextEditorRootCertificate";
			this.ultraTextEditorRootCertificate.Size = new System.Drawing.Size(120, 20);
			this.ultraTextEditorRootCertificate.TabIndex = 53;
			// 
			// radioButtonUploadCertificate
			// 
			this.radioButtonUploadCertificate.Location = new System.Drawing.Point(16, 98);
			this.radioButtonUploadCertificate.Name = "radioButtonUploadCertificate";
			this.radioButtonUploadCertificate.Size = new System.Drawing.Size(136, 16);
			this.radioButtonUploadCertificate.TabIndex = 52;
			this.radioButtonUploadCertificate.Text = "Download certificate";
			this.radioButtonUploadCertificate.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButtonfactoryDefaultCertificate
			// 
			this.radioButtonfactoryDefaultCertificate.Location = new System.Drawing.Point(16, 58);
			this.radioButtonfactoryDefaultCertificate.Name = "radioButtonfactoryDefaultCertificate";
			this.radioButtonfactoryDefaultCertificate.Size = new System.Drawing.Size(216, 32);
			this.radioButtonfactoryDefaultCertificate.TabIndex = 51;
			this.radioButtonfactoryDefaultCertificate.Text = "Re-install the factory default certificate (issued by Vendorco)";
			this.radioButtonfactoryDefaultCertificate.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// radioButtonUseCurrentCertificate
			// 
			this.radioButtonUseCurrentCertificate.Checked = true;
			this.radioButtonUseCurrentCertificate.Location = new System.Drawing.Point(16, 28);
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
			this.ultraLabel22.Location = new System.Drawing.Point(16, 168);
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
			this.ultraLabel26.Location = new System.Drawing.Point(16, 136);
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
			this.groupBox1.Location = new System.Drawing.Point(4, 12);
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
			this.groupBox2.Location = new System.Drawing.Point(4, 124);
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
			// lblAuth
			// 
			this.lblAuth.AutoSize = true;
			this.lblAuth.Location = new System.Drawing.Point(20, 222);
			this.lblAuth.Name = "lblAuth";
			this.lblAuth.Size = new System.Drawing.Size(78, 13);
			this.lblAuth.TabIndex = 28;
			this.lblAuth.Text = "Authentication:";
			this.lblAuth.Visible = false;
			// 
			// cmbAuth
			// 
			this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAuth.FormattingEnabled = true;
			this.cmbAuth.Items.AddRange(new object[] {
														 "OPEN",
														 "SHARED",
														 "AUTO"});
			this.cmbAuth.Location = new System.Drawing.Point(120, 219);
			this.cmbAuth.Name = "cmbAuth";
			this.cmbAuth.Size = new System.Drawing.Size(136, 21);
			this.cmbAuth.TabIndex = 29;
			this.cmbAuth.Visible = false;
			// 
			// NetworkWirelessDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(318, 384);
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
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Pairs each control with the device value it edits in _relations. The security radio
		/// buttons, both protocol combos and the server-validation checkbox are not paired;
		/// SetValue and the CheckedChanged and SelectedIndexChanged handlers map those by hand. The
		/// certificate path comes from UserConfig.Files rather than UserConfig.Parameters.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			// Tab 2
			_relations.Add(ultraTextEditorSSID, _device.UserConfig.Parameters.SSID);
			_relations.Add(comboBoxCountry, _device.UserConfig.Parameters.Region);
			_relations.Add(cmbRoaming, _device.UserConfig.Parameters.Roaming);
			_relations.Add(ultraTextEditorCountryUnLockCode, _device.UserConfig.Parameters.CountryUnLockCode);
			// Tab 3
			_relations.Add(cmbAuth, _device.UserConfig.Parameters.Auth);
			// Tab 4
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
			// Tab 5
			_relations.Add(ultraTextEditorRootCertificate, _device.UserConfig.Files.RootCertificate);
			_relations.Add(ultraTextEditorRootCertificatePassword, _device.UserConfig.Parameters.RootCertificatePassword);
		}

		protected override void LoadDataToControls()
		{
			// The base load runs first; the steps after it then override what it put into the
			// controls.
			base.LoadDataToControls();
			// Picks the security, validation and certificate radio and check states from the
			// parameters; these setters fire the change handlers, which already write parameters
			// back.
			SetValue();
			// Fills the read-only status labels and rewrites the WEP key, active key and PSK
			// fields straight from the parameters.
			SetComValue();
      // Runs last so the panels, enabled states and written parameters match the radio button
      // SetValue chose.
      SetEnableOnButtons();
		}

		/// <summary>
		/// Resets only the Wireless page controls through the base SetFactoryDefault, without the
		/// roaming handling that ultraButton7_Click adds.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage2);
		}

		/// <summary>
		/// Fills the status page. With no connection the status fields are blanked and the
		/// zero-signal image is shown; a network connection reads "Connected"; any other connection
		/// type reads "Not Connected" but still shows the stored speed, signal and state.
		/// </summary>
		private void SetComValue()
		{
			// Tab 1
			if (_device.Connection == null) 
			{
				ultraLabelConnected.Text = "Not Connected";
				ultraLabelSpeed.Text = "";
				ultraLabelSignalStrength.Text = "";
				ultraLabelState.Text = "";
				// Same image name pattern SetSignalImage builds for a strength bucket of 0.
				picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_0.png");
			} 
			else if(_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Network) 
			{
				ultraLabelConnected.Text = "Connected";
				ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
				ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
				SetSignalImage();
				ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
			}
			else 
			{
				ultraLabelConnected.Text = "Not Connected";
				ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
				ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
				SetSignalImage();
				ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
			}
			// The TCP/IP labels are filled in all three connection cases.
			ultraLabelIPSelection.Text = _device.UserConfig.Parameters.IPSelection.ToString();
			ultraLabelIPAddress.Text = _device.UserConfig.Parameters.IPAddress.ToString();
			ultraLabelNetmask.Text = _device.UserConfig.Parameters.Netmask.ToString();
			ultraLabelDefaultRouter.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
			ultraLabelPrinterName.Text = _device.UserConfig.Parameters.PrinterName.ToString();
			// Tab 4
			ultraTextEditorWepKey1.Text = _device.UserConfig.Parameters.WepKey1.ToString();
			ultraTextEditorWepKey2.Text = _device.UserConfig.Parameters.WepKey2.ToString();
			ultraTextEditorWepKey3.Text = _device.UserConfig.Parameters.WepKey3.ToString();
			ultraTextEditorWepKey4.Text = _device.UserConfig.Parameters.WepKey4.ToString();
			// Builds the combo's item text from the stored number, so "2" selects "Wep Key 2
			// Active"; a stored "0", which the other modes write, gives "Wep Key 0 Active", which
			// matches no item.
			comboBoxActiveWepKey.Text = "Wep Key " + _device.UserConfig.Parameters.ActiveWepKey.ToString() + " Active";
			ultraTextEditorPSK.Text = _device.UserConfig.Parameters.PSK.ToString();
		}

		/// <summary>
		/// Maps the signal percentage to one of six images named Wsignal_0 to Wsignal_100 in steps
		/// of 20.
		/// </summary>
		private void SetSignalImage()
		{
			int imageIndex = 0;
			try
			{
				// Text that does not parse as an integer falls into the catch and is shown as the
				// lowest bucket.
				imageIndex = int.Parse(_device.UserConfig.Parameters.SignalStrength.ToString());
			}
			catch
			{
				imageIndex = 0;
			}
			// Buckets: below 10 gives 0, 10–29 gives 20, 30–49 gives 40, 50–69 gives 60, 70–89
			// gives 80, 90 and above gives 100. For example 55 gives "Wsignal_60.png", and a
			// negative value gives "Wsignal_0.png".
			if(imageIndex < 10)
			{
				imageIndex = 0;
			}
			else if(imageIndex < 30)
			{
				imageIndex = 20;
			}
			else if(imageIndex < 50)
			{
				imageIndex = 40;
			}
			else if(imageIndex < 70)
			{
				imageIndex = 60;
			}
			else if(imageIndex < 90)
			{
				imageIndex = 80;
			}
			else
			{
				imageIndex = 100;
			}
			picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + imageIndex + ".png");
		}

		/// <summary>
		/// Order between the three pages does not matter to each reader, but each one's control
		/// setters fire handlers that write parameters.
		/// </summary>
		private void SetValue()
		{
			SetValueSecurity();
			SetValueSettings();
			SetValueCertificate();
		}

		/// <summary>
		/// Chooses the security radio button from stored values. Both branches of the WepOnOff test
		/// run the same steps, so the result depends on WPA, EAPType and ActiveWepKey: WPA ON
		/// selects WPA; otherwise ActiveWepKey "0" with EAPType OFF selects None, ActiveWepKey "0"
		/// with another EAPType selects Dynamic WEP, and a non-zero ActiveWepKey selects Static
		/// WEP.
		/// </summary>
		private void SetValueSecurity()
		{
			if(_device.UserConfig.Parameters.WepOnOff.ToString().Equals("OFF"))
			{
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					//WPA
					radioButtonWPA.Checked = true;
					// The radio is checked before the combo gets text, so the SetEnableOnButtons
					// call it fires sees an empty protocol and leaves EAPType alone; the combo
					// assignment below then fires its own handler with the real protocol.
					if(_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					{
                        comboBoxWPA.Text = PRE_SHARE_KEY;
					}
					else
					{
						comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
					}
					// PEAP
					if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
					{
						// The PEAP list has no "EAP/MSCHAPv2" entry once EnablePEAP has removed
						// it, so that stored value is shown as "MSCHAPv2"; other PEAP inner values
						// leave the combo as it is.
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
						{
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
						}
					}
					else
					{
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
					}
				}
				else
				{
					//WEP
					if(_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						//802.1x
						if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							radioButtonNone.Checked = true;
						}
						if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							// The protocol text is set before the radio is checked, so the handler
							// fired by the radio already sees TTLS, PEAP or LEAP and writes that
							// as EAPType.
							comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
							radioButtonDynamicWEP.Checked = true;
							comboBoxDynamicWEP.Enabled = true;

							// PEAP
							if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
							{
								if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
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
					else if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						// Static WEP
						radioButtonStaticWEP.Checked = true;
					}
				}
			}
			else
			{
				//WPA
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					// Same steps as the WPA case of the WepOnOff-OFF branch above.
					radioButtonWPA.Checked = true;
					if(_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					{
                        comboBoxWPA.Text = PRE_SHARE_KEY;
					}
					else
					{
						comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
					}
					// PEAP
					if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
					{
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
						{
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
						}
					}
					else
					{
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
					}
				}
				else
				{
					//WEP
					if(_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						//802.1x
						if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							// Same None, Dynamic WEP and Static WEP choice as the branch above.
							radioButtonNone.Checked = true;
						}
						if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
						{
							comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
							radioButtonDynamicWEP.Checked = true;
							comboBoxDynamicWEP.Enabled = true;

							// PEAP
							if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
							{
								if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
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
					else if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						// Static WEP
						radioButtonStaticWEP.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Setting Checked fires checkBoxServerCertificateValidation_CheckedChanged, which writes
		/// the same ON or OFF back and sets whether the certificate group is enabled.
		/// </summary>
		protected void SetValueSettings()
		{
			if(_device.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
			{
				checkBoxServerCertificateValidation.Checked = true;
			}
			else
			{
				checkBoxServerCertificateValidation.Checked = false;
			}
		}

		protected void SetValueCertificate()
		{
			// The prefixes match the values the certificate radio handlers write: "Current",
			// "Factory Default" and "Install New". An action matching none of them leaves the
			// radio buttons as they are.
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Current"))
			{
				radioButtonUseCurrentCertificate.Checked = true;
				radioButtonfactoryDefaultCertificate.Checked = false;
				radioButtonUploadCertificate.Checked = false;
			}
			// The greedy pattern replaces everything from the first "(" to the last ")" in the
			// caption, so repeated loads keep one bracket pair: "Use current certificate ()" with
			// a certificate named ca.pem becomes "Use current certificate (ca.pem)", and a later
			// call replaces that name again.
			radioButtonUseCurrentCertificate.Text = System.Text.RegularExpressions.Regex.Replace(
				radioButtonUseCurrentCertificate.Text, 
				@"\(.*\)", 
				"(" + _device.UserConfig.Parameters.RootCertificate.ToString() + ")");
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Factory"))
			{
				radioButtonUseCurrentCertificate.Checked = false;
				radioButtonfactoryDefaultCertificate.Checked = true;
				radioButtonUploadCertificate.Checked = false;
			}
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Install"))
			{
				radioButtonUseCurrentCertificate.Checked = false;
				radioButtonfactoryDefaultCertificate.Checked = false;
				radioButtonUploadCertificate.Checked = true;
			}
		}

		/// <summary>
		/// Resets the Security page. EAPType, WPA and Auth are set to their defaults and saved, so
		/// SetValueSecurity can show the default mode, and then restored. Checking radio buttons
		/// inside SetValueSecurity runs SetEnableOnButtons, which writes device parameters itself,
		/// so the restore at the end must come after that call.
		/// </summary>
		private void SetFactorydefaultSecurity()
		{
			// The Settings, WEP, PSK and Certificate resets run first, so the Security page's
			// button also returns those later pages to their defaults.
			SetFactorydefaultSettings();
			// WEP
			SetFactorydefaultWEP();
			// WPA*
			SetFactorydefaultPSK();
			// Certificate
			SetFactorydefaultCertificate();
			// Set device config values to default
			_device.UserConfig.Parameters.EAPType.SetDefault();
			_device.UserConfig.Parameters.WPA.SetDefault();
			_device.UserConfig.Parameters.Auth.SetDefault();
			// These three are captured after the SetDefault calls above, so the restore puts the
			// defaults back over what SetValueSecurity writes.
			string EAPType = _device.UserConfig.Parameters.EAPType.ToString();
			string WPA = _device.UserConfig.Parameters.WPA.ToString();
			string Auth = _device.UserConfig.Parameters.Auth.ToString();
			SetValueSecurity();
			_device.UserConfig.Parameters.EAPType.FromString(EAPType);
			_device.UserConfig.Parameters.WPA.FromString(WPA);
			_device.UserConfig.Parameters.Auth.FromString(Auth);
		}

		private void SetFactorydefaultCertificate()
		{
			// After the base resets the Certificate page, the radio buttons are re-chosen from
			// RootCertificateAction, whose checked handler writes the action back.
			SetFactoryDefault(tabPage5);
			SetValueCertificate();
		}

		private void SetFactorydefaultSettings()
		{
			// The base resets the EAP panel first; SetValueSettings then re-reads the validation
			// checkbox from its parameter.
			SetFactoryDefault(dwep);
			SetValueSettings();
			// Set device config values to default
			_device.UserConfig.Parameters.EAPType.SetDefault();
			_device.UserConfig.Parameters.WPA.SetDefault();
			_device.UserConfig.Parameters.InnerAuthentication.SetDefault();
			_device.UserConfig.Parameters.OuterName.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName1.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName2.SetDefault();

			comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
			ultraTextEditorOuterName.Text = _device.UserConfig.Parameters.OuterName.ToString();
			ultraTextEditorServerCommonName1.Text = _device.UserConfig.Parameters.ServerCommonName1.ToString();
			ultraTextEditorServerCommonName2.Text = _device.UserConfig.Parameters.ServerCommonName2.ToString();
		}

		private void SetFactorydefaultWEP()
		{
			// Resets only the static WEP panel; the stored Auth value and active key are left as
			// they are.
			SetFactoryDefault(swep);
		}

		private void SetFactorydefaultPSK()
		{
			// Resets only the PSK panel; the PSK parameter is next written when SetEnableOnButtons
			// runs with this panel visible.
			SetFactoryDefault(wpapsk);
		}

		private void SetFactorydefaultWireless()
		{
			SetFactoryDefault(tabPage2);
		}

		private void ultraButtonFactoryDefaults_Click( object sender, System.EventArgs e)
		{
			SetFactorydefaultSecurity();
		}

		/// <summary>
		/// Resets the Wireless page, then restores the roaming combo from the default Roaming
		/// value.
		/// </summary>
		private void ultraButton7_Click( object sender, System.EventArgs e)
		{
			SetFactorydefaultWireless();
			_device.UserConfig.Parameters.Roaming.SetDefault();
			// Maps the stored digit to the item text: "1", "2" and "3" give the three levels and
			// "0" gives "Roaming Off"; any other value leaves the combo unchanged. ToUpper has no
			// effect on these digits.
			if(_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("1"))
			{
				cmbRoaming.Text = "Level1 - Standard";
			}
			else if(_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("2"))
			{
				cmbRoaming.Text = "Level2 - More Reluctant";
			}
			else if(_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("3"))
			{
				cmbRoaming.Text = "Level3 - Very Reluctant";
			} 
			else if(_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("0"))
			{
				cmbRoaming.Text = "Roaming Off";
			}
		}

		/// <summary>
		/// CheckedChanged fires both when a button gains and when it loses its check, so a switch
		/// between modes runs this pair of calls twice. SetEnableOnButtons already ends with
		/// SetFlowButtons, so that call runs again here.
		/// </summary>
		private void radioButtonWPA_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
            SetFlowButtons();
		}

		private void radioButtonDynamicWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
            SetFlowButtons();
        }

		private void radioButtonStaticWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
            SetFlowButtons();
        }

		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
            SetFlowButtons();
        }
		
		/// <summary>
		/// Applies the checked security mode: enables the matching protocol combo, shows one
		/// Settings panel, turns certificate and key fields on or off, and writes the mode's
		/// parameters straight to the device. The values it writes are the ones SetValueSecurity
		/// reads back to choose the same radio button on the next load. With no radio checked, only
		/// SetAuth and SetFlowButtons run.
		/// </summary>
		private void SetEnableOnButtons()
		{
			if(radioButtonNone.Checked)
			{
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				EnableStaticWEP(false);
				EnableCertificate(false);
				ultraButton4.Enabled = false;
				// None stores WPA OFF, EAPType OFF and ActiveWepKey "0", the combination
				// SetValueSecurity reads back as None; the PSK is cleared.
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
			}
			else if(radioButtonStaticWEP.Checked)
			{
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				// Static WEP keeps the stored keys and ActiveWepKey, because a non-zero
				// ActiveWepKey is what SetValueSecurity reads as Static WEP.
				EnableStaticWEP(true);
				EnableCertificate(false);
				ultraButton4.Enabled = true;
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
			}
			else if(radioButtonDynamicWEP.Checked)
			{
				ultraLabel45.Enabled = true;
				comboBoxDynamicWEP.Enabled = true;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;
				// PEAP offers no PAP or "EAP/MSCHAPv2" choice, so a blank or one of those values
				// is changed to "MSCHAPv2" and saved at once.
				if(comboBoxDynamicWEP.Text.Equals("PEAP"))
				{
					if(comboBoxInnerAuthentication.Text.Equals("") || comboBoxInnerAuthentication.Text.Equals("EAP/MSCHAPv2")
						|| comboBoxInnerAuthentication.Text.Equals("PAP") || comboBoxInnerAuthentication.Text.Equals("Pap"))
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
					_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
					}
				}
				// TTLS and PEAP enable the certificate page; LEAP disables it. With no protocol
				// chosen none of the Enable methods runs and the EAP fields keep their last state.
				if(comboBoxDynamicWEP.Text.Equals("TTLS")) 
				{
					EnableTTLS();
					EnableCertificate(true);
                    
				} 
				else if(comboBoxDynamicWEP.Text.Equals("LEAP")) 
				{
					EnableLEAP(); 
					EnableCertificate(false);
                }
				else if(comboBoxDynamicWEP.Text.Equals("PEAP")) 
				{
					EnablePEAP();
					EnableCertificate(true);
				}
				ultraButton4.Enabled = true;
				// EnableLEAP disables the checkbox, so for LEAP this block is skipped and the
				// certificate group stays disabled from EnableCertificate(false).
				if(checkBoxServerCertificateValidation.Enabled)
				{
					if(checkBoxServerCertificateValidation.Checked)
					{
						groupBox3.Enabled = true;
					}
					else if(!checkBoxServerCertificateValidation.Checked)
					{
						groupBox3.Enabled = false;
					}
				}
				// Dynamic WEP clears the static keys and the PSK and stores the protocol as
				// EAPType with ActiveWepKey "0", which SetValueSecurity reads back as Dynamic WEP.
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.WepKey1.FromString("");
				_device.UserConfig.Parameters.WepKey2.FromString("");
				_device.UserConfig.Parameters.WepKey3.FromString("");
				_device.UserConfig.Parameters.WepKey4.FromString("");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.EAPType.FromString(comboBoxDynamicWEP.Text);
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
			}
			else if(radioButtonWPA.Checked)
			{
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = true;
				comboBoxWPA.Enabled = true;
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;
				// Same PEAP inner-authentication rule as for Dynamic WEP.
				if(comboBoxWPA.Text.Equals("PEAP"))
				{
					if(comboBoxInnerAuthentication.Text.Equals("") || comboBoxInnerAuthentication.Text.Equals("EAP/MSCHAPv2")
						|| comboBoxInnerAuthentication.Text.Equals("PAP") || comboBoxInnerAuthentication.Text.Equals("Pap"))
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
                        _device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
                    }
				}
				if(comboBoxWPA.Text.Equals("TTLS")) 
				{
					EnableTTLS();
					EnableCertificate(true);
				} 
				else if(comboBoxWPA.Text.Equals("LEAP")) 
				{
					EnableLEAP(); 
					EnableCertificate(false);
				} 
				else if(comboBoxWPA.Text.Equals("PEAP")) 
				{
					EnablePEAP();
					EnableCertificate(true);
				} 
				else 
				{
					dwep.Visible = false;
					wpapsk.Visible = true;
					EnableCertificate(false);
				}
				ultraButton4.Enabled = true;
				// For TTLS and PEAP the certificate group then follows the validation checkbox,
				// overriding the enable done by EnableCertificate(true) above.
				if(comboBoxWPA.Text.Equals("TTLS") || comboBoxWPA.Text.Equals("PEAP"))
				{
					groupBox3.Enabled = checkBoxServerCertificateValidation.Checked;
				}
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.WPA.FromString("ON");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");

				// With no protocol text yet, as when SetValueSecurity checks the radio before
				// filling the combo, the stored EAPType is left alone.
				if(!comboBoxWPA.Text.Equals(""))
				{
					if(comboBoxWPA.Text.Contains("Pre-share"))
					{
						_device.UserConfig.Parameters.EAPType.FromString("OFF");	
					}
					else
					{
						_device.UserConfig.Parameters.EAPType.FromString(comboBoxWPA.Text);
					}
				}
				
				// The PSK is saved from the text box only while the PSK panel is shown.
				if(wpapsk.Visible)
				{
					_device.UserConfig.Parameters.PSK.FromString(ultraTextEditorPSK.Text);
				}
				// When the inner-authentication combo and the stored value are both empty under
				// TTLS or PEAP, both are set to "MSCHAPv2".
				if(comboBoxInnerAuthentication.Text.Equals(""))
				{
					if(comboBoxDynamicWEP.Text.Equals("TTLS") || comboBoxWPA.Text.Equals("TTLS"))
					{
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString().Equals(""))
						{
							_device.UserConfig.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
						}
					}
					if(comboBoxDynamicWEP.Text.Equals("PEAP") || comboBoxWPA.Text.Equals("PEAP"))
					{
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString().Equals(""))
						{
							_device.UserConfig.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
						}
					}
				}
			}
			SetAuth();
			SetFlowButtons();
		}

		/// <summary>
		/// Configures the EAP panel for TTLS: all fields enabled, including the outer name.
		/// </summary>
		private void EnableTTLS()
		{
			dwep.Text = "TTLS settings";
			ultraLabel20.Enabled = true;
			comboBoxInnerAuthentication.Enabled = true;

			// PEAP removes these two entries, so they are appended again if missing; they go to
			// the end of the list, and each is added at most once.
			bool exist = false;
				foreach(string _item in comboBoxInnerAuthentication.Items)
				{
					if(_item == "PAP" || _item == "Pap")
					{
						exist = true;
						break;
					}
				}
				if(!exist)
				{
					comboBoxInnerAuthentication.Items.Add("PAP");
				}
				bool exist2 = false;
				foreach(string _item in comboBoxInnerAuthentication.Items)
				{
					if(_item == "EAP/MSCHAPv2")
						exist2 = true;
				}
				if(!exist2)
				{
					comboBoxInnerAuthentication.Items.Add("EAP/MSCHAPv2");
				}
				ultraLabel21.Enabled = true;
			ultraTextEditorOuterName.Enabled = true;
			ultraLabel23.Enabled = true;
			ultraTextEditorServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ultraTextEditorServerCommonName2.Enabled = true;
			checkBoxServerCertificateValidation.Enabled = true;
		}
		/// <summary>
		/// Configures the EAP panel for PEAP: no outer name, and the PAP and "EAP/MSCHAPv2" entries
		/// removed.
		/// </summary>
		private void EnablePEAP()
		{
			dwep.Text = "PEAP settings";
			ultraLabel20.Enabled = true;
			comboBoxInnerAuthentication.Enabled = true;
			// The loop only detects whether any of the three entries is present; all three are
			// then removed together, and the break leaves the loop so the changed item list is not
			// enumerated further.
			foreach(string _item in comboBoxInnerAuthentication.Items)
			{
				if(_item == "PAP" || _item == "Pap" || _item == "EAP/MSCHAPv2")
				{
					try
					{
						comboBoxInnerAuthentication.Items.Remove("PAP");
						comboBoxInnerAuthentication.Items.Remove("Pap");
						comboBoxInnerAuthentication.Items.Remove("EAP/MSCHAPv2");
                        
						// If the removed entry was the selected one, the first remaining item is
						// selected; with the designer's list that is "MSCHAPv2", since the items
						// left are MSCHAPv2, EAP/MD5 and EAP/GTC.
						if(comboBoxInnerAuthentication.SelectedIndex < 0)
						{
							comboBoxInnerAuthentication.SelectedIndex = 0;
						}
						break;
					} 
					catch
					{
					}
				}				
			}
			ultraLabel21.Enabled = false;
			ultraTextEditorOuterName.Enabled = false;
			ultraLabel23.Enabled = true;
			ultraTextEditorServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ultraTextEditorServerCommonName2.Enabled = true;
			checkBoxServerCertificateValidation.Enabled = true;
		}

		/// <summary>
		/// LEAP uses only the user name and password, so every other EAP field, including server
		/// validation, is disabled.
		/// </summary>
		private void EnableLEAP()
		{
			dwep.Text = "LEAP settings";
			ultraLabel20.Enabled = false;
			comboBoxInnerAuthentication.Enabled = false;
			ultraLabel21.Enabled = false;
			ultraTextEditorOuterName.Enabled = false;
			ultraLabel23.Enabled = false;
			ultraTextEditorServerCommonName1.Enabled = false;
			ultraLabel24.Enabled = false;
			ultraTextEditorServerCommonName2.Enabled = false;
			checkBoxServerCertificateValidation.Enabled = false;
		}
		
		/// <summary>
		/// Enables or disables every static WEP field together, including the hidden hex-format
		/// checkbox.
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
			checkBox1.Enabled = _enable;
		}

		/// <summary>
		/// Turns the whole certificate group and its three choices on or off; SetFlowButtons reads
		/// groupBox3.Enabled to decide whether the certificate page is needed.
		/// </summary>
		private void EnableCertificate(bool _enable)
		{
			radioButtonUseCurrentCertificate.Enabled = _enable;
			radioButtonfactoryDefaultCertificate.Enabled = _enable;
			radioButtonUploadCertificate.Enabled = _enable;
			groupBox3.Enabled = _enable;
		}

		/// <summary>
		/// Enables the path controls; the password box starts disabled and is enabled only when
		/// CertificateUtil reports that the current path needs a password. An exception from that
		/// check leaves the password box disabled.
		/// </summary>
		private void EnableCertificatePath(bool _enable)
		{
			ultraLabel26.Enabled = _enable;
			ultraTextEditorRootCertificate.Enabled = _enable;
			button1.Enabled = _enable;
			ultraLabel22.Enabled = _enable;
			ultraTextEditorRootCertificatePassword.Enabled = false;
			try
			{
				if(CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
				{
					ultraTextEditorRootCertificatePassword.Enabled = true;
				}
				else
				{
					ultraTextEditorRootCertificatePassword.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Keeps the certificate group and the stored "ON"/"OFF" value in step with the checkbox,
		/// then refreshes Next/Apply, because on the Settings page the certificate page is needed
		/// only while this group is enabled.
		/// </summary>
		private void checkBoxServerCertificateValidation_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxServerCertificateValidation.Checked)
			{
                groupBox3.Enabled = true;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
			}
			if(!checkBoxServerCertificateValidation.Checked)
			{
				groupBox3.Enabled = false;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
			}
			SetFlowButtons();
		}

		/// <summary>
		/// Each certificate handler also runs when its button loses the check; only the checked
		/// button writes RootCertificateAction, using the prefix SetValueCertificate tests.
		/// </summary>
		private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if(radioButtonUseCurrentCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Current");
			}
		}

		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if(radioButtonfactoryDefaultCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
			}
		}

		/// <summary>
		/// Downloading a certificate is the only choice that needs the path and password fields.
		/// </summary>
		private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(true);
			if(radioButtonUploadCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Install New");
			}
		}
		/// <summary>
		/// Handler for the WPA protocol combo. After SetEnableOnButtons has saved the mode, a TTLS
		/// choice also stores the inner-authentication text, except on the first protocol change
		/// seen by either combo.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
			if(comboBoxWPA.Text.Equals("TTLS") && !isFirstLoadProtocol)
			{
				_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
			}
			isFirstLoadProtocol = false;
		}

		/// <summary>
		/// Reapplies the security mode when this combo's selection changes.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
		}

		/// <summary>
		/// Dynamic WEP counterpart of comboBox5_SelectedIndexChanged, sharing the same first-change
		/// flag.
		/// </summary>
		private void comboBoxDynamicWEP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();

			if(comboBoxDynamicWEP.Text.Equals("TTLS") && !isFirstLoadProtocol)
			{
				_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
			}
			isFirstLoadProtocol = false;
		}
		
		/// <summary>
		/// Resets the Settings panel that belongs to the current mode: PSK for WPA with the PSK
		/// panel shown, the EAP panel for WPA with EAP or for Dynamic WEP, and the static WEP panel
		/// otherwise.
		/// </summary>
		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			if(radioButtonWPA.Checked)
			{
				if(wpapsk.Visible)
				{
					SetFactorydefaultPSK();
				}
				else
				{
					SetFactorydefaultSettings();
				}
			}
			else if(radioButtonDynamicWEP.Checked)
			{
				SetFactorydefaultSettings();
			}
			else
			{
				SetFactorydefaultWEP();
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false;
			// Four filter choices, the first covering all four certificate extensions and the last
			// allowing any file.
			openFileDialog1.Filter = 
				"All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx"
				+ "|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
			
			// On Cancel the path, the stored file and the certificate controls stay unchanged.
			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				ultraTextEditorRootCertificate.Text = openFileDialog1.FileName;
				_device.UserConfig.Files.RootCertificate.FromString(openFileDialog1.FileName);
				SetCertificateControls();
			}
		}

		/// <summary>
		/// Sets up password and Show Info for the selected file. A password-protected certificate
		/// keeps Show Info disabled until ultraTextEditor7_Validating accepts the password; one
		/// without a password clears the password and enables Show Info; a file that fails the
		/// check clears both text boxes.
		/// </summary>
		private void SetCertificateControls()
		{
			try
			{
				if(CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
				{
					ultraTextEditorRootCertificatePassword.Enabled = true;
					btnShowCertInfo.Enabled = false;
				}
				else
				{
					ultraTextEditorRootCertificatePassword.Enabled = false;
					ultraTextEditorRootCertificatePassword.Text = "";
					btnShowCertInfo.Enabled = true;
				}
			}
			catch // Certificate is invalid
			{ 
				btnShowCertInfo.Enabled = false;
				ultraTextEditorRootCertificatePassword.Enabled = false;
				ultraTextEditorRootCertificatePassword.Text = "";
				ultraTextEditorRootCertificate.Text = "";
			}
		}

		/// <summary>
		/// Writes the validation checkbox state as "ON"/"OFF", without changing the certificate
		/// group.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxServerCertificateValidation.Checked)
			{
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
			}
			else
			{
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
			}
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void ultraTextEditor7_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Checks the typed password against the selected certificate; a rejected password, or a
		/// certificate that fails the check, clears the password and disables Show Info.
		/// </summary>
		private void ultraTextEditor7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(!CertificateUtil.IsValidPassword(ultraTextEditorRootCertificate.Text, 
					ultraTextEditorRootCertificatePassword.Text))
				{
					ultraTextEditorRootCertificatePassword.Text = "";
					btnShowCertInfo.Enabled = false;
				}
				else
				{
					btnShowCertInfo.Enabled = true;
				}
			}
			catch // Certificate is invalid
			{
				ultraTextEditorRootCertificatePassword.Text = "";
				btnShowCertInfo.Enabled = false;
			}
		}

		private void btnShowCertInfo_Click(object sender, System.EventArgs e)
		{
			CertificateUtil.ShowCert(ultraTextEditorRootCertificate.Text, 
				ultraTextEditorRootCertificatePassword.Text);
		}

		/// <summary>
		/// Checking this radio fires radioButton7_CheckedChanged, which disables the path fields
		/// and stores "Factory Default".
		/// </summary>
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			radioButtonfactoryDefaultCertificate.Checked = true;
		}

		/// <summary>
		/// ultraButton3 acts as both Next and Apply, and its caption is the state
		/// ultraButton3_Click tests, so the text "Apply" must stay exact. OK is enabled only
		/// together with Apply.
		/// </summary>
		private void SetApplyAndOK(bool set)
		{
			if (set)
			{
				ultraButton3.Text = "Apply";
				ultraButton1.Enabled = true;
			} else
			{
				ultraButton3.Text = "Next >";
				ultraButton1.Enabled = false;
			}
		}

		/// <summary>
		/// Decides whether the current page is the last one needed for the chosen mode; if so, Next
		/// becomes Apply and OK is enabled. Pages 1 and 2 always go on to the next page.
		/// </summary>
		private void SetFlowButtons()
		{
			bool apply = false;
			if (_currTabPage == 1)
			{
				buttonBack.Enabled = false;
			}
			else if (_currTabPage == 2)
			{
				buttonBack.Enabled = true;
			}
			else if (_currTabPage == 3)
			{
				buttonBack.Enabled = true;
				// None needs no Settings or Certificate page, so the Security page already offers
				// Apply. Static WEP leaves apply false here and goes on to its key page.
				if (radioButtonNone.Checked)
				{
					apply =  true;
				}
				else if (radioButtonDynamicWEP.Enabled && radioButtonDynamicWEP.Checked)
				{
					comboBoxDynamicWEP.Enabled = true;
					// A mode with no protocol chosen gets the first item, for example "TTLS"; this
					// change fires the combo's handler, which runs SetEnableOnButtons and this
					// method again, and that nested pass finds an index set and stops.
					if (comboBoxDynamicWEP.SelectedIndex < 0)
					{
						comboBoxDynamicWEP.SelectedIndex = 0;
					}
				}
				else if (radioButtonWPA.Enabled && radioButtonWPA.Checked)
				{
					comboBoxWPA.Enabled = true;
					if (comboBoxWPA.SelectedIndex < 0)
					{
						comboBoxWPA.SelectedIndex = 0;
					}
				}
			}
			else if (_currTabPage == 4)
			{
				buttonBack.Enabled = true;
				if (radioButtonStaticWEP.Checked)
				{
					apply = true;
				}
				else
				{
					// Outside static WEP, the certificate page is needed only when the certificate
					// group is enabled, that is TTLS or PEAP with server validation checked; the
					// server common-name boxes are enabled only in that case, overriding
					// EnableTTLS and EnablePEAP.
					if (groupBox3.Enabled)
					{
						apply = false;
					}
					else
					{
						apply = true;
					}
					ultraTextEditorServerCommonName1.Enabled = !apply;
					ultraTextEditorServerCommonName2.Enabled = !apply;
				}
			}
			else if (_currTabPage == 5)
			{
				// The certificate page is always the last one.
				apply = true;
			}

			SetApplyAndOK(apply);
		}

		#region overrides Button Events

		protected override void ultraButton1_Click(object sender, System.EventArgs e) // OK button
		{
			// Only the page now shown is validated before the base OK handling runs.
			if (ValidateControls())
			{
				base.ultraButton1_Click (sender, e);
			}
			else
			{
				MessageBox.Show(_strError);
			}
		}

		protected override void ultraButton3_Click(object sender, System.EventArgs e) // Next or Apply button
		{
			if (ValidateControls())
			{
				// The caption set by SetApplyAndOK decides whether this click applies the settings
				// or moves to the next page.
				if (ultraButton3.Text == "Apply")
				{
					base.ultraButton3_Click(sender, e);
				}
				else
				{
					DisplayTab(_currTabPage + 1);
					SetFlowButtons();
				}
			}
			else
			{
				MessageBox.Show(_strError);
			}
		}

		private void buttonPrevious_Click(object sender, System.EventArgs e)
		{
			// Back is disabled on page 1 by SetFlowButtons, which keeps this from asking for page
			// 0.
			DisplayTab(_currTabPage - 1);
			SetFlowButtons();
		}

		/// <summary>
		/// Keeps exactly one page in the tab control: removes the current page, adds the target and
		/// records it. With _currTabPage still 0 on the first call, all five pages the designer
		/// added are removed. A target outside 1 to 5 removes the current page, adds none and
		/// leaves _currTabPage unchanged.
		/// </summary>
		private void DisplayTab(int tab)
		{	
			switch (_currTabPage)
			{
				case 1:
					tabControl1.Controls.Remove(tabPage1);
					break;
				case 2:
					tabControl1.Controls.Remove(tabPage2);
					break;
				case 3:
					tabControl1.Controls.Remove(tabPage3);
					break;
				case 4:
					tabControl1.Controls.Remove(tabPage4);
					break;
				case 5:
					tabControl1.Controls.Remove(tabPage5);
					break;
				case 0: // Reset state
					tabControl1.Controls.Remove(tabPage1);
					tabControl1.Controls.Remove(tabPage2);
					tabControl1.Controls.Remove(tabPage3);
					tabControl1.Controls.Remove(tabPage4);
					tabControl1.Controls.Remove(tabPage5);
					break;
			}

			switch (tab)
			{
				case 1:
					tabControl1.Controls.Add(tabPage1);
					_currTabPage = tab;
					break;
				case 2:
					tabControl1.Controls.Add(tabPage2);
					_currTabPage = tab;
					break;
				case 3:
					tabControl1.Controls.Add(tabPage3);
					_currTabPage = tab;
					break;
				case 4:
					tabControl1.Controls.Add(tabPage4);
					_currTabPage = tab;
					break;
				case 5:
					tabControl1.Controls.Add(tabPage5);
					_currTabPage = tab;
					break;
			}

			// With a single page in the control, index 0 is always the page just added.
			tabControl1.SelectedIndex = 0;
		}
		#endregion

		#region methods
		/// <summary>
		/// Checks the fields on the page now shown; the first failing check sets the message in
		/// _strError, and the result is false.
		/// </summary>
		private bool ValidateControls()
		{   
			//Category: Wireless: ultraTextEditorSSID
			//Category: Security: comboBoxDynamicWEP, comboBoxWPA
			//Category: Settings: ultraTextEditorWepKey1, Key2..., comboBoxActiveWepKey
			//Category: Certificate: ultraTextEditorRootCertificate, ultraTextEditorRootCertificatePassword
			bool isValid = true;
			_strError = String.Empty;

			if(_currTabPage == 2)
			{
				if(ultraTextEditorSSID.Text.Trim().Length == 0)
				{
					_strError = "Please enter a SSID.";
					isValid = false;
				} 
			}
			else if(_currTabPage == 3)
			{
				// Only the enabled protocol combo is checked, so None and Static WEP pass this
				// page.
				if(comboBoxDynamicWEP.Enabled && comboBoxDynamicWEP.Text.Length == 0)
				{
					_strError = "Please select a Protocol.";
					isValid = false;
				}
				else if(comboBoxWPA.Enabled && comboBoxWPA.Text.Length == 0)
				{
					_strError = "Please select a Protocol.";
					isValid = false;
				}
			}
			else if(_currTabPage == 4)
			{
				if(radioButtonStaticWEP.Checked)
				{
					try
					{
						// Adding 1 maps no selection (-1) to case 0; otherwise only the key the
						// combo marks active must be non-blank. For example index 2 gives case 3,
						// so WEP Key 3 must have text.
						switch(comboBoxActiveWepKey.SelectedIndex + 1)
						{
							case 0:
								_strError = "Please select an Active WEP Key.";
								isValid = false;
								break;
							case 1:
								if(ultraTextEditorWepKey1.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 1.";
									isValid = false;
								}
								break;
							case 2:
								if(ultraTextEditorWepKey2.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 2.";
									isValid = false;
								}
								break;
							case 3:
								if(ultraTextEditorWepKey3.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 3.";
									isValid = false;
								}
								break;
							case 4:
								if(ultraTextEditorWepKey4.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 4.";
									isValid = false;
								}
								break;
						}
					}
					catch(System.Exception ex)
					{
						_strError = ex.ToString();
						isValid = false;
					}
				} 
				else if(wpapsk.Visible)
				{
					// The PSK is required only when its panel is shown and the box is enabled.
					if(ultraTextEditorPSK.Enabled && ultraTextEditorPSK.Text.Trim().Length == 0)
					{
						_strError = "Please enter a Preshared Key.";
						isValid = false;
					}
				}
				else
				{
					// Each EAP field is required only while enabled, so LEAP skips the inner
					// authentication check.
					if(ultraTextEditorEAPUser.Enabled && ultraTextEditorEAPUser.Text.Trim().Length == 0)
					{
						_strError = "Please enter a User Name.";
						isValid = false;
					}
					else if(ultraTextEditorEAPPassword.Enabled && ultraTextEditorEAPPassword.Text.Trim().Length == 0)
					{
						_strError = "Please enter a Password.";
						isValid = false;
					}
					else if(comboBoxInnerAuthentication.Enabled && comboBoxInnerAuthentication.Text.Trim().Length == 0)
					{
						_strError = "Please enter an Inner Authentication.";
						isValid = false;
					}
				}
			}
			else if(_currTabPage == 5)
			{
				// Path and password are checked only while enabled, which happens only for the
				// download choice and a certificate that needs a password.
				if(ultraTextEditorRootCertificate.Enabled && ultraTextEditorRootCertificate.Text.Trim().Length == 0)
				{
					_strError = "Please select a certificate file.";
					isValid = false;
				}
				else if(ultraTextEditorRootCertificatePassword.Enabled && ultraTextEditorRootCertificatePassword.Text.Trim().Length == 0)
				{
					_strError = "Please enter a Password.";
					isValid = false;
				}
			}
			return isValid;
		}

		/// <summary>
		/// Shows the authentication combo for all modes except None. Static WEP adds a "SHARED"
		/// entry if missing. Dynamic WEP removes it and turns a stored SHARED into AUTO. WPA fixes
		/// the value at OPEN and locks the combo.
		/// </summary>
		private void SetAuth()
		{
			if(radioButtonNone.Checked)
			{
				lblAuth.Visible = false;
				cmbAuth.Visible = false;
			}
			else if(radioButtonStaticWEP.Checked)
			{
				lblAuth.Visible = true;
				cmbAuth.Visible = true;
				cmbAuth.Enabled = true;
				// The loop stops at the first match, so "SHARED" is appended at most once.
				bool exist = false;
				foreach(string _item in cmbAuth.Items)
				{
					if(_item == "SHARED")
					{
						exist = true;
						break;
					}
				}
				if(!exist)
				{
					cmbAuth.Items.Add("SHARED");
				}
				cmbAuth.Text = _device.UserConfig.Parameters.Auth.ToString();
			}
			else if(radioButtonDynamicWEP.Checked)
			{
				lblAuth.Visible = true;
				cmbAuth.Visible = true;
				cmbAuth.Enabled = true;
				// Leaving the loop right after the removal means the changed item list is not
				// enumerated further; if "SHARED" is absent, the combo and Auth are left as they
				// are.
				foreach(string _item in cmbAuth.Items)
				{
					if(_item == "SHARED")
					{
						try
						{
							cmbAuth.Items.Remove("SHARED");
							if(_device.UserConfig.Parameters.Auth.ToString().Equals("SHARED"))
							{
								cmbAuth.Text = "AUTO";
								_device.UserConfig.Parameters.Auth.FromString(cmbAuth.Text);
							}
							else
							{
								cmbAuth.Text = _device.UserConfig.Parameters.Auth.ToString();
							}
							break;
						} 
						catch
						{
						}
					}
				}
			}
			else if(radioButtonWPA.Checked)
			{
				lblAuth.Visible = true;
				cmbAuth.Visible = true;
				// WPA stores "OPEN" as Auth and disables the combo, so the value cannot change
				// while WPA is chosen.
				cmbAuth.Text = "OPEN";
				cmbAuth.Enabled = false;
				_device.UserConfig.Parameters.Auth.FromString(cmbAuth.Text);
			}
		}
		#endregion
	}
}
