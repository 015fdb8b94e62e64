/*
 * Runs a wizard-style dialog for a device's wireless settings, showing one of six tab pages at a
 * time and writing the user's choices into `_device.UserConfig`. The device constructor reads the
 * CPU board revision and switches between two layouts, which change both the visible controls and
 * the parameters bound in `RelateControlAndParameters`. After the base class loads data,
 * `SetValue` and `SetComValue` pick radio buttons and fill labels from the stored parameters. From
 * then on, radio, check box and combo handlers call `SetEnableOnButtons`, which updates the
 * controls and also writes the chosen security mode back into the parameters. `_currTabPage`
 * drives navigation: `DisplayTab` swaps pages, `ValidateControls` checks the current page before
 * moving on, and `SetFlowButtons` decides whether the forward button reads "Next >" or "Apply".
 */
namespace Quabedor.Fensanor.IPL2770.UserInterface
{
	using Quabedor.Fensanor.IPL2770.Shared;
	using System.Windows.Forms;
	using System;


	/// <summary>
	/// Summary description for NetworkWirelessDlg.
	/// </summary>
	public class NetworkWirelessDlg : dlgSettingsBase2
	{
		/// <summary>
		/// Text of the pre-shared key item in `comboBoxWPA`. `SetValueSecurity` shows this item
		/// when WPA is on and `EAPType` is "OFF", and `SetEnableOnButtons` turns any text
		/// containing "Pre-share" back into `EAPType` "OFF", so the two mappings must stay in step.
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
		private System.Windows.Forms.GroupBox wpapsk;
		private System.Windows.Forms.Label ultraLabel49;
		private System.Windows.Forms.TextBox ultraTextEditorPSK;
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
		/// Shared by both protocol combos: the first `SelectedIndexChanged` from either one clears
		/// it. That first event does not copy the inner-authentication combo into the parameter, so
		/// a protocol chosen while loading keeps the stored inner value.
		/// </summary>
		private bool isFirstLoadProtocol = true;
		/// <summary>
		/// Number, 1 to 6, of the single tab page now in `tabControl1`. It is 0 only before the
		/// first `DisplayTab`, which then removes every page, and it selects which checks
		/// `ValidateControls` and `SetFlowButtons` apply.
		/// </summary>
		private int _currTabPage = 0;
		/// <summary>
		/// Message from the last failed `ValidateControls`. The OK and Next/Apply handlers show it
		/// in a message box.
		/// </summary>
		private string _strError;



		private System.Windows.Forms.Label lblRoaming;
		private System.Windows.Forms.ComboBox cmbRoaming;
		private System.Windows.Forms.Label lblAuth;
		private System.Windows.Forms.ComboBox cmbAuth;
		private System.Windows.Forms.CheckBox chkAdHoc;
		private System.Windows.Forms.ComboBox cmbChannel;
		private System.Windows.Forms.Label lblChannel;
		private System.Windows.Forms.ComboBox cmbWPAopt;
		private System.Windows.Forms.TextBox textBoxRegion;
		/// <summary>
		/// True when `CPUBoardRev` is 2. Only the device constructor sets it, so the parameterless
		/// constructor keeps the new-board layout.
		/// </summary>
		private bool isNewCPUBoard = true;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.CheckBox checkBoxAcquirePAC;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button btnPACBrowse;
		private System.Windows.Forms.TextBox textBoxPACPassword;
		private System.Windows.Forms.TextBox textBoxPACPath;
		private System.Windows.Forms.RadioButton radioButtonDownloadPAC;
		private System.Windows.Forms.RadioButton radioButtonUseCurrentPAC;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Parameterless form, kept for the designer. It does not read `_device`, so no
		/// board-specific visibility is applied.
		/// </summary>
		public NetworkWirelessDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With `_currTabPage` still 0, this call strips all six designer pages and adds only
			// page 1. The dialog therefore opens on the status page with Back disabled.
			DisplayTab(1);
			SetFlowButtons();
			buttonBack.Visible = true;

		}

		/// <summary>
		/// Builds the dialog for a given device. It adapts the layout to the board revision before
		/// showing the first page.
		/// </summary>
		public NetworkWirelessDlg(IIPLDevice device, string title) : base(device, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Only revision 2 counts as a new board; every other value, including 0, selects the
			// old layout.
			if (_device.UserConfig.Parameters.CPUBoardRev.Value == 2)
				isNewCPUBoard = true;
			else
				isNewCPUBoard = false;

			// Old boards have no ad-hoc mode, channel choice, WPA/WPA2 selector, EAP-FAST or PAC
			// support. Those controls are hidden and EAP-FAST is removed from both protocol lists,
			// so neither combo can offer it later.
			if (!isNewCPUBoard)
			{
				chkAdHoc.Visible = false;
				lblChannel.Visible = false;
				cmbChannel.Visible = false;

				ultraLabel51.Visible = true;
				ultraTextEditorCountryUnLockCode.Visible = true;
				radioButtonWPA.Text = "Wi-Fi Protected Access (WPA)";
				cmbWPAopt.Visible = false;
				comboBoxDynamicWEP.Items.Remove("EAP-FAST");
				comboBoxWPA.Items.Remove("EAP-FAST");

				checkBoxAcquirePAC.Visible = false;
				groupBox5.Visible = false;
				

				// The country list is filled here rather than in the designer, so only old boards
				// have items in `comboBoxCountry`. The country stays disabled until an unlock code
				// is typed.
				comboBoxCountry.Items.Add("USA (FCC)");
				comboBoxCountry.Items.Add("Canada (IC)");
				comboBoxCountry.Items.Add("EU (ETSI)");
				comboBoxCountry.Items.Add("Japan (MKK)");
				comboBoxCountry.Visible = true;
				textBoxRegion.Visible = false;
				ultraTextEditorCountryUnLockCode.Visible = true;
				ultraLabel51.Visible = true;
			}
			else
			{
				// New boards show the region as text in `textBoxRegion`, which the designer leaves
				// disabled, instead of the selectable country list. They also hide the unlock code
				// and add the WPA/WPA2 selector.
				chkAdHoc.Visible = true;
				lblChannel.Visible = true;
				cmbChannel.Visible = true;
				ultraLabel51.Visible = false;
				ultraTextEditorCountryUnLockCode.Visible = false;
				comboBoxCountry.Visible = false;
				textBoxRegion.Visible = true;
				radioButtonWPA.Text = "Wi-Fi Protected Access";
				cmbWPAopt.Visible = true;
			}

			// Runs after the visibility changes, so the first page and the flow buttons reflect
			// the chosen layout. `SetFlowButtons` on page 1 disables Back and labels the forward
			// button "Next >".
			DisplayTab(1);
			SetFlowButtons();
			buttonBack.Visible = true;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkWirelessDlg));
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cmbChannel = new System.Windows.Forms.ComboBox();
			this.lblChannel = new System.Windows.Forms.Label();
			this.chkAdHoc = new System.Windows.Forms.CheckBox();
			this.cmbRoaming = new System.Windows.Forms.ComboBox();
			this.lblRoaming = new System.Windows.Forms.Label();
			this.ultraButton7 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.textBoxRegion = new System.Windows.Forms.TextBox();
			this.ultraLabel46 = new System.Windows.Forms.Label();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.ultraTextEditorCountryUnLockCode = new System.Windows.Forms.TextBox();
			this.ultraLabel51 = new System.Windows.Forms.Label();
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
			this.openFileDialog1 = new OpenFileDialog();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnPACBrowse = new System.Windows.Forms.Button();
			this.textBoxPACPassword = new System.Windows.Forms.TextBox();
			this.textBoxPACPath = new System.Windows.Forms.TextBox();
			this.radioButtonDownloadPAC = new System.Windows.Forms.RadioButton();
			this.radioButtonUseCurrentPAC = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxAcquirePAC = new System.Windows.Forms.CheckBox();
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
			this.ultraButton1.Location = new System.Drawing.Point(83, 368);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(160, 368);
			// 
			// ultraButton3
			// 
			this.ultraButton3.Location = new System.Drawing.Point(236, 368);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Size = new System.Drawing.Size(292, 326);
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Size = new System.Drawing.Size(300, 352);
			this.tabControl1.Controls.SetChildIndex(this.tabPage6, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
			this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point(6, 369);
			this.buttonBack.Click += new System.EventHandler(this.buttonPrevious_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cmbChannel);
			this.tabPage2.Controls.Add(this.lblChannel);
			this.tabPage2.Controls.Add(this.chkAdHoc);
			this.tabPage2.Controls.Add(this.cmbRoaming);
			this.tabPage2.Controls.Add(this.lblRoaming);
			this.tabPage2.Controls.Add(this.ultraButton7);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.ultraLabel30);
			this.tabPage2.Controls.Add(this.ultraTextEditorSSID);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(292, 326);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Wireless";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// cmbChannel
			// 
			this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChannel.Enabled = false;
			this.cmbChannel.FormattingEnabled = true;
			this.cmbChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11"});
			this.cmbChannel.Location = new System.Drawing.Point(224, 47);
			this.cmbChannel.Name = "cmbChannel";
			this.cmbChannel.Size = new System.Drawing.Size(44, 21);
			this.cmbChannel.TabIndex = 34;
			// 
			// lblChannel
			// 
			this.lblChannel.AutoSize = true;
			this.lblChannel.Enabled = false;
			this.lblChannel.Location = new System.Drawing.Point(175, 50);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(49, 13);
			this.lblChannel.TabIndex = 33;
			this.lblChannel.Text = "Channel:";
			// 
			// chkAdHoc
			// 
			this.chkAdHoc.AutoSize = true;
			this.chkAdHoc.Location = new System.Drawing.Point(11, 47);
			this.chkAdHoc.Name = "chkAdHoc";
			this.chkAdHoc.Size = new System.Drawing.Size(148, 17);
			this.chkAdHoc.TabIndex = 32;
			this.chkAdHoc.Text = "This is an ad hoc network";
			this.chkAdHoc.UseVisualStyleBackColor = true;
			this.chkAdHoc.CheckedChanged += new System.EventHandler(this.chkAdHoc_CheckedChanged);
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
			this.cmbRoaming.Location = new System.Drawing.Point(104, 188);
			this.cmbRoaming.Name = "cmbRoaming";
			this.cmbRoaming.Size = new System.Drawing.Size(164, 21);
			this.cmbRoaming.TabIndex = 31;
			// 
			// lblRoaming
			// 
			this.lblRoaming.AutoSize = true;
			this.lblRoaming.Location = new System.Drawing.Point(16, 193);
			this.lblRoaming.Name = "lblRoaming";
			this.lblRoaming.Size = new System.Drawing.Size(86, 13);
			this.lblRoaming.TabIndex = 30;
			this.lblRoaming.Text = "Roaming setting:";
			// 
			// ultraButton7
			// 
			this.ultraButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton7.Location = new System.Drawing.Point(184, 288);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(104, 24);
			this.ultraButton7.TabIndex = 13;
			this.ultraButton7.Text = "Factory Defaults";
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.textBoxRegion);
			this.groupBox4.Controls.Add(this.ultraLabel46);
			this.groupBox4.Controls.Add(this.comboBoxCountry);
			this.groupBox4.Controls.Add(this.ultraTextEditorCountryUnLockCode);
			this.groupBox4.Controls.Add(this.ultraLabel51);
			this.groupBox4.Location = new System.Drawing.Point(4, 76);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(284, 96);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Country/Region Settings";
			// 
			// textBoxRegion
			// 
			this.textBoxRegion.Enabled = false;
			this.textBoxRegion.Location = new System.Drawing.Point(101, 30);
			this.textBoxRegion.Name = "textBoxRegion";
			this.textBoxRegion.Size = new System.Drawing.Size(163, 20);
			this.textBoxRegion.TabIndex = 29;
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
			this.comboBoxCountry.Enabled = false;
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
			this.ultraTextEditorCountryUnLockCode.TextChanged += new System.EventHandler(this.ultraTextEditorCountryUnLockCode_TextChanged);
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
			this.tabPage3.Size = new System.Drawing.Size(292, 326);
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
			this.cmbAuth.Location = new System.Drawing.Point(120, 232);
			this.cmbAuth.Name = "cmbAuth";
			this.cmbAuth.Size = new System.Drawing.Size(136, 21);
			this.cmbAuth.TabIndex = 29;
			this.cmbAuth.Visible = false;
			// 
			// lblAuth
			// 
			this.lblAuth.AutoSize = true;
			this.lblAuth.Location = new System.Drawing.Point(17, 238);
			this.lblAuth.Name = "lblAuth";
			this.lblAuth.Size = new System.Drawing.Size(78, 13);
			this.lblAuth.TabIndex = 28;
			this.lblAuth.Text = "Authentication:";
			this.lblAuth.Visible = false;
			// 
			// ultraButtonFactoryDefaults
			// 
			this.ultraButtonFactoryDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButtonFactoryDefaults.Location = new System.Drawing.Point(184, 282);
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
			this.wpa.Location = new System.Drawing.Point(4, 21);
			this.wpa.Name = "wpa";
			this.wpa.Size = new System.Drawing.Size(284, 193);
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
			this.cmbWPAopt.Location = new System.Drawing.Point(163, 131);
			this.cmbWPAopt.Name = "cmbWPAopt";
			this.cmbWPAopt.Size = new System.Drawing.Size(89, 21);
			this.cmbWPAopt.TabIndex = 32;
			this.cmbWPAopt.SelectedIndexChanged += new System.EventHandler(this.cmbWPAopt_SelectedIndexChanged);
			// 
			// radioButtonWPA
			// 
			this.radioButtonWPA.Location = new System.Drawing.Point(16, 136);
			this.radioButtonWPA.Name = "radioButtonWPA";
			this.radioButtonWPA.Size = new System.Drawing.Size(188, 16);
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
			this.ultraLabel25.Location = new System.Drawing.Point(56, 161);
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
            "EAP-FAST",
            PRE_SHARE_KEY});
			this.comboBoxWPA.Location = new System.Drawing.Point(116, 157);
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
			this.ultraLabel45.Location = new System.Drawing.Point(56, 104);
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
            "LEAP",
            "EAP-FAST"});
			this.comboBoxDynamicWEP.Location = new System.Drawing.Point(116, 100);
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
			this.tabPage4.Size = new System.Drawing.Size(292, 326);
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
			this.swep.Location = new System.Drawing.Point(4, 23);
			this.swep.Name = "swep";
			this.swep.Size = new System.Drawing.Size(284, 214);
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
			this.ultraLabel31.Location = new System.Drawing.Point(8, 112);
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
			this.ultraButton4.Location = new System.Drawing.Point(184, 288);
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
			this.dwep.Location = new System.Drawing.Point(4, 23);
			this.dwep.Name = "dwep";
			this.dwep.Size = new System.Drawing.Size(284, 255);
			this.dwep.TabIndex = 34;
			this.dwep.TabStop = false;
			this.dwep.Text = "LEAP Settings";
			// 
			// checkBoxServerCertificateValidation
			// 
			this.checkBoxServerCertificateValidation.Location = new System.Drawing.Point(12, 192);
			this.checkBoxServerCertificateValidation.Name = "checkBoxServerCertificateValidation";
			this.checkBoxServerCertificateValidation.Size = new System.Drawing.Size(187, 22);
			this.checkBoxServerCertificateValidation.TabIndex = 46;
			this.checkBoxServerCertificateValidation.Text = "Validate Server Certificate";
			this.checkBoxServerCertificateValidation.CheckedChanged += new System.EventHandler(this.checkBoxServerCertificateValidation_CheckedChanged);
			// 
			// ultraTextEditorServerCommonName2
			// 
			this.ultraTextEditorServerCommonName2.Location = new System.Drawing.Point(145, 160);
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
			this.ultraTextEditorServerCommonName1.Location = new System.Drawing.Point(145, 132);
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
			this.ultraTextEditorOuterName.Location = new System.Drawing.Point(145, 104);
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
			this.ultraTextEditorEAPPassword.Location = new System.Drawing.Point(145, 48);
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
			this.ultraTextEditorEAPUser.Location = new System.Drawing.Point(145, 20);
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
			this.comboBoxInnerAuthentication.Location = new System.Drawing.Point(145, 76);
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
			this.tabPage5.Size = new System.Drawing.Size(292, 326);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Certificate";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// ultraButton5
			// 
			this.ultraButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton5.Location = new System.Drawing.Point(180, 288);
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
			this.groupBox3.Location = new System.Drawing.Point(4, 18);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(284, 206);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Certificate";
			// 
			// btnShowCertInfo
			// 
			this.btnShowCertInfo.Enabled = false;
			this.btnShowCertInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnShowCertInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowCertInfo.Location = new System.Drawing.Point(204, 159);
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
			this.button1.Location = new System.Drawing.Point(204, 127);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 54;
			this.button1.Text = "Browse...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ultraTextEditorRootCertificatePassword
			// 
			this.ultraTextEditorRootCertificatePassword.Enabled = false;
			this.ultraTextEditorRootCertificatePassword.Location = new System.Drawing.Point(72, 161);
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
			this.radioButtonUploadCertificate.Location = new System.Drawing.Point(16, 96);
			this.radioButtonUploadCertificate.Name = "radioButtonUploadCertificate";
			this.radioButtonUploadCertificate.Size = new System.Drawing.Size(136, 16);
			this.radioButtonUploadCertificate.TabIndex = 52;
			this.radioButtonUploadCertificate.Text = "Download certificate";
			this.radioButtonUploadCertificate.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButtonfactoryDefaultCertificate
			// 
			this.radioButtonfactoryDefaultCertificate.Location = new System.Drawing.Point(16, 52);
			this.radioButtonfactoryDefaultCertificate.Name = "radioButtonfactoryDefaultCertificate";
			this.radioButtonfactoryDefaultCertificate.Size = new System.Drawing.Size(216, 32);
			this.radioButtonfactoryDefaultCertificate.TabIndex = 51;
			this.radioButtonfactoryDefaultCertificate.Text = "Re-install the factory default certificate (issued by Intermec)";
			this.radioButtonfactoryDefaultCertificate.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// radioButtonUseCurrentCertificate
			// 
			this.radioButtonUseCurrentCertificate.Checked = true;
			this.radioButtonUseCurrentCertificate.Location = new System.Drawing.Point(16, 20);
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
			this.ultraLabel22.Location = new System.Drawing.Point(16, 166);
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
			this.ultraLabel26.Location = new System.Drawing.Point(16, 134);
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
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.groupBox5);
			this.tabPage6.Controls.Add(this.checkBoxAcquirePAC);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(292, 326);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "PAC";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.Color.Transparent;
			this.groupBox5.Controls.Add(this.btnPACBrowse);
			this.groupBox5.Controls.Add(this.textBoxPACPassword);
			this.groupBox5.Controls.Add(this.textBoxPACPath);
			this.groupBox5.Controls.Add(this.radioButtonDownloadPAC);
			this.groupBox5.Controls.Add(this.radioButtonUseCurrentPAC);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Location = new System.Drawing.Point(8, 71);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(276, 153);
			this.groupBox5.TabIndex = 59;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "PAC";
			// 
			// btnPACBrowse
			// 
			this.btnPACBrowse.Enabled = false;
			this.btnPACBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPACBrowse.Location = new System.Drawing.Point(203, 77);
			this.btnPACBrowse.Name = "btnPACBrowse";
			this.btnPACBrowse.Size = new System.Drawing.Size(64, 24);
			this.btnPACBrowse.TabIndex = 54;
			this.btnPACBrowse.Text = "Browse...";
			this.btnPACBrowse.Click += new System.EventHandler(this.btnPACBrowse_Click);
			// 
			// textBoxPACPassword
			// 
			this.textBoxPACPassword.Enabled = false;
			this.textBoxPACPassword.Location = new System.Drawing.Point(72, 109);
			this.textBoxPACPassword.Name = "textBoxPACPassword";
			this.textBoxPACPassword.PasswordChar = '*';
			this.textBoxPACPassword.Size = new System.Drawing.Size(120, 20);
			this.textBoxPACPassword.TabIndex = 55;
			// 
			// textBoxPACPath
			// 
			this.textBoxPACPath.Enabled = false;
			this.textBoxPACPath.Location = new System.Drawing.Point(72, 78);
			this.textBoxPACPath.Name = "textBoxPACPath";
			this.textBoxPACPath.Size = new System.Drawing.Size(120, 20);
			this.textBoxPACPath.TabIndex = 53;
			// 
			// radioButtonDownloadPAC
			// 
			this.radioButtonDownloadPAC.Location = new System.Drawing.Point(16, 46);
			this.radioButtonDownloadPAC.Name = "radioButtonDownloadPAC";
			this.radioButtonDownloadPAC.Size = new System.Drawing.Size(136, 16);
			this.radioButtonDownloadPAC.TabIndex = 52;
			this.radioButtonDownloadPAC.Text = "Download PAC";
			this.radioButtonDownloadPAC.CheckedChanged += new System.EventHandler(this.radioButtonDownloadPAC_CheckedChanged);
			// 
			// radioButtonUseCurrentPAC
			// 
			this.radioButtonUseCurrentPAC.Location = new System.Drawing.Point(16, 14);
			this.radioButtonUseCurrentPAC.Name = "radioButtonUseCurrentPAC";
			this.radioButtonUseCurrentPAC.Size = new System.Drawing.Size(264, 28);
			this.radioButtonUseCurrentPAC.TabIndex = 50;
			this.radioButtonUseCurrentPAC.Text = "Use current PAC ()";
			this.radioButtonUseCurrentPAC.CheckedChanged += new System.EventHandler(this.radioButtonUseCurrentPAC_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Enabled = false;
			this.label1.Location = new System.Drawing.Point(16, 115);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "Password:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Enabled = false;
			this.label2.Location = new System.Drawing.Point(16, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 28;
			this.label2.Text = "Path:";
			// 
			// checkBoxAcquirePAC
			// 
			this.checkBoxAcquirePAC.Location = new System.Drawing.Point(13, 28);
			this.checkBoxAcquirePAC.Name = "checkBoxAcquirePAC";
			this.checkBoxAcquirePAC.Size = new System.Drawing.Size(262, 22);
			this.checkBoxAcquirePAC.TabIndex = 48;
			this.checkBoxAcquirePAC.Text = "Allow automatic PAC provisioning";
			this.checkBoxAcquirePAC.CheckedChanged += new System.EventHandler(this.checkBoxAcquirePAC_CheckedChanged);
			// 
			// NetworkWirelessDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(318, 400);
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

		/// <summary>
		/// Pairs each editing control with the configuration value it edits, through the base
		/// `_relations` collection. Region is bound only on old boards; channel, ad-hoc and PAC
		/// values only on new boards.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			_relations.Add(ultraTextEditorSSID, _device.UserConfig.Parameters.SSID);
			if (!isNewCPUBoard)
				_relations.Add(comboBoxCountry, _device.UserConfig.Parameters.Region);
			_relations.Add(cmbRoaming, _device.UserConfig.Parameters.Roaming);
			if (isNewCPUBoard)
			{
				_relations.Add(cmbChannel, _device.UserConfig.Parameters.Channel);
				_relations.Add(chkAdHoc, _device.UserConfig.Parameters.AdHoc);
			}
			// Bound on both board types, even though the unlock-code box is hidden on new boards.
			_relations.Add(ultraTextEditorCountryUnLockCode, _device.UserConfig.Parameters.CountryUnLockCode);
			_relations.Add(cmbAuth, _device.UserConfig.Parameters.Auth);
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
			// The certificate path is held in `UserConfig.Files`, while its password is an
			// ordinary parameter.
			_relations.Add(ultraTextEditorRootCertificate, _device.UserConfig.Files.RootCertificate);
			_relations.Add(ultraTextEditorRootCertificatePassword, _device.UserConfig.Parameters.RootCertificatePassword);
			// The PAC file path and password exist only on new boards, matching the hidden PAC
			// controls on old ones.
			if (isNewCPUBoard)
			{
				_relations.Add(textBoxPACPath, _device.UserConfig.Files.PAC);
				_relations.Add(textBoxPACPassword, _device.UserConfig.Parameters.PACPassword);
			}
		}

		/// <summary>
		/// Loads the controls in a fixed order: the base fill first, then board-specific values,
		/// then the security, certificate and PAC state derived from the parameters, then the
		/// status labels, and last the enable/visibility rules.
		/// </summary>
		protected override void LoadDataToControls()
		{
			base.LoadDataToControls();
			if (isNewCPUBoard)
			{
				// Compares the `AdHoc` value case-insensitively with "ADHOC"; any other value
				// leaves the box unchecked. Checking it raises `chkAdHoc_CheckedChanged`, which
				// disables dynamic WEP and WPA and enables the channel list.
				chkAdHoc.Checked = _device.UserConfig.Parameters.AdHoc.ToString().ToUpper().Equals("ADHOC");
				// The region text must be in place before `SetValue`, because `SetChannels` reads
				// `textBoxRegion` to decide how many channels to offer.
				textBoxRegion.Text = _device.UserConfig.Parameters.Region.ToString();
			}
			// `SetValue` may check radio buttons, and each check raises a handler that runs
			// `SetEnableOnButtons` before the explicit call below.
			SetValue();
			SetComValue();
			// Runs last, so the enabled and visible groups, and the parameters that
			// `SetEnableOnButtons` writes, match the radio button `SetValueSecurity` chose.
			SetEnableOnButtons();
		}

		/// <summary>
		/// The country list can be changed only while the unlock-code box holds at least one
		/// character. Clearing the box disables the list again.
		/// </summary>
		private void ultraTextEditorCountryUnLockCode_TextChanged(object sender, System.EventArgs e)
		{
			if(ultraTextEditorCountryUnLockCode.Text.Length == 0)
				comboBoxCountry.Enabled = false;
			else
				comboBoxCountry.Enabled = true;
		}

		/// <summary>
		/// Resets the Wireless page's controls by passing `tabPage2` to the base
		/// `SetFactoryDefault`.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			SetFactoryDefault(tabPage2);
		}
		/// <summary>
		/// Fills the status page labels, then copies the four WEP keys, the active key and the PSK
		/// into their editors.
		/// </summary>
		private void SetComValue()
		{
			// With no connection object at all, only the connection label and the zero-signal
			// image are set. Speed, strength and state are left blank.
			if(_device.Connection == null)
			{
				ultraLabelConnected.Text = "Not Connected";
				ultraLabelSpeed.Text = "";
				ultraLabelSignalStrength.Text = "";
				ultraLabelState.Text = "";
				picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_0.png");
			}
			else if(_device.Connection.Type() == Quabedor.Communication.Connection2.ConnectionTypes.Serial)
			{
				if (isNewCPUBoard)
				{
					// On a new board over serial, `NetworkType` 1 is reported as "Not Connected"
					// with the zero-signal image. The speed, strength and state values are still
					// shown.
					if (_device.UserConfig.Parameters.NetworkType.Value == 1)
					{
						ultraLabelConnected.Text = "Not Connected";
						ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
						ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
						ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
						picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_0.png");
					}
					else
					{
						ultraLabelConnected.Text = "Connected";
						ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
						ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
						SetSignalImage();
						ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
					}
				}
				else
				{
					ultraLabelConnected.Text = "Connected";
					ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
					SetSignalImage();
					ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
				}
			}
			else
			{
				// Any connection type other than serial is labelled "Not Connected", although the
				// stored speed, signal and state are still shown.
				ultraLabelConnected.Text = "Not Connected";
				ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
				ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
				SetSignalImage();
				ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
			}
			
			if (isNewCPUBoard)
			{
				if (_device.UserConfig.Parameters.NetworkType.Value == 1)
				{
					ultraLabelIPSelection.Text = _device.UserConfig.Parameters.IPSelection.ToString();
					ultraLabelIPAddress.Text = "0.0.0.0";
					ultraLabelNetmask.Text = "0.0.0.0";
					ultraLabelDefaultRouter.Text = "0.0.0.0";
					ultraLabelPrinterName.Text = _device.UserConfig.Parameters.PrinterName.ToString();
				}
				else
				{
					ultraLabelIPSelection.Text = _device.UserConfig.Parameters.IPSelection.ToString();
					ultraLabelIPAddress.Text = _device.UserConfig.Parameters.IPAddress.ToString();
					ultraLabelNetmask.Text = _device.UserConfig.Parameters.Netmask.ToString();
					ultraLabelDefaultRouter.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
					ultraLabelPrinterName.Text = _device.UserConfig.Parameters.PrinterName.ToString();
				}
			}
			else
			{
				ultraLabelIPSelection.Text = _device.UserConfig.Parameters.IPSelection.ToString();
				ultraLabelIPAddress.Text = _device.UserConfig.Parameters.IPAddress.ToString();
				ultraLabelNetmask.Text = _device.UserConfig.Parameters.Netmask.ToString();
				ultraLabelDefaultRouter.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
				ultraLabelPrinterName.Text = _device.UserConfig.Parameters.PrinterName.ToString();
			}
			
			ultraTextEditorWepKey1.Text = _device.UserConfig.Parameters.WepKey1.ToString();
			ultraTextEditorWepKey2.Text = _device.UserConfig.Parameters.WepKey2.ToString();
			ultraTextEditorWepKey3.Text = _device.UserConfig.Parameters.WepKey3.ToString();
			ultraTextEditorWepKey4.Text = _device.UserConfig.Parameters.WepKey4.ToString();
			// Builds the combo text from the key number: "2" becomes "Wep Key 2 Active", which
			// matches the second item. A value of "0" yields text that matches no item.
			comboBoxActiveWepKey.Text = "Wep Key " + _device.UserConfig.Parameters.ActiveWepKey.ToString() + " Active";
			ultraTextEditorPSK.Text = _device.UserConfig.Parameters.PSK.ToString();
	
		}

		/// <summary>
		/// Picks one of six signal images by rounding the stored strength into a bucket.
		/// </summary>
		private void SetSignalImage()
		{
			int level = 0;
			try
			{
				// Any value that is not a plain integer, such as an empty string, falls back to
				// level 0.
				level = int.Parse(_device.UserConfig.Parameters.SignalStrength.ToString());
			}
			catch
			{
				level = 0;
			}
			// Buckets: below 10 gives 0, 10–29 gives 20, 30–49 gives 40, 50–69 gives 60, 70–89
			// gives 80, and 90 or more gives 100. For example, 65 loads "Wsignal_60.png".
			if(level < 10)
				level = 0;
			else if(level < 30)
				level = 20;
			else if(level < 50)
				level = 40;
			else if(level < 70)
				level = 60;
			else if(level < 90)
				level = 80;
			else
				level = 100;
			picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + level + ".png");
		}
		/// <summary>
		/// Sets security first, then server validation and PAC acquisition, then the certificate
		/// radios. On new boards it also sets channels and the PAC choice.
		/// </summary>
		private void SetValue()
		{
			//Security
			SetValueSecurity();
			SetValueSettings();
			//Certificate
			SetValueCertificate();

			// Channels are rebuilt here only for new boards, where `textBoxRegion` has already
			// been filled by `LoadDataToControls`.
			if (isNewCPUBoard)
			{
				SetChannels();
				SetValuePAC();
			}
		}
		/// <summary>
		/// Chooses one of the four security radio buttons from the stored flags. Each check raises
		/// the radio's handler, which reapplies `SetEnableOnButtons`.
		/// </summary>
		private void SetValueSecurity()
		{
			// Both arms of this test run the same chain in the same order: WPA "ON", then WPA2
			// "ON", then a non-zero active WEP key, then `EAPType` to choose None or dynamic WEP.
			// `WepOnOff` only changes which arm runs.
			if(_device.UserConfig.Parameters.WepOnOff.ToString().Equals("OFF"))
			{
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					radioButtonWPA.Checked = true;
					if (isNewCPUBoard)
					{
						cmbWPAopt.Text = "WPA";
					}
					// Under WPA, `EAPType` "OFF" means pre-shared key. Any other value is shown as
					// the protocol name itself, for example "PEAP".
					if(_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
						comboBoxWPA.Text = PRE_SHARE_KEY;
					else
						comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
					// For PEAP, a stored "EAP/MSCHAPv2" is shown as "MSCHAPv2", because
					// `EnablePEAP` removes "EAP/MSCHAPv2" from the inner list. Other PEAP inner
					// values leave the combo unchanged.
					if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
					{
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
					}
					else
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
				}
				else if (_device.UserConfig.Parameters.WPA2.ToString().Equals("ON"))
				{
					radioButtonWPA.Checked = true;
					cmbWPAopt.Text = "WPA2";
					if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
						comboBoxWPA.Text = PRE_SHARE_KEY;
					else
						comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
					if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
					{
						if (_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
					}
					else
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
				}
				else if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
				{
					// A non-zero active key means static WEP. The ad-hoc box is re-enabled only
					// for static WEP and None, the modes that `chkAdHoc_CheckedChanged` leaves
					// available.
					radioButtonStaticWEP.Checked = true;
					if (isNewCPUBoard)
					{
						chkAdHoc.Enabled = true;
					}
				}
				else if(_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
				{
					// With active key "0", `EAPType` "OFF" means no security and any other value
					// means dynamic WEP. The two tests below are complementary, so exactly one
					// applies.
					if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
					{
						radioButtonNone.Checked = true;
						if (isNewCPUBoard)
						{
							chkAdHoc.Enabled = true;
						}
					}
					if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
					{
						// The protocol text is set before the radio is checked. The
						// `CheckedChanged` handler's `SetEnableOnButtons` then sees the right
						// protocol when it picks the settings group.
						comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
						radioButtonDynamicWEP.Checked = true;
						comboBoxDynamicWEP.Enabled = true;
						if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
						{
							if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
								comboBoxInnerAuthentication.Text = "MSCHAPv2";
						}
						else
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
					}
				}
			}
			else if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
			{
				// Reached when `WepOnOff` is not "OFF". It repeats the same WPA, WPA2, static key
				// and None/dynamic checks as the first arm.
				radioButtonWPA.Checked = true;
				if (isNewCPUBoard)
				{
					cmbWPAopt.Text = "WPA";
				}
				if(_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					comboBoxWPA.Text = PRE_SHARE_KEY;
				else
					comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
				if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
				{
					if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
				}
				else
					comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
			}
			else if (_device.UserConfig.Parameters.WPA2.ToString().Equals("ON"))
			{
				radioButtonWPA.Checked = true;
				cmbWPAopt.Text = "WPA2";
				if (_device.UserConfig.Parameters.EAPType.ToString() == "OFF")
					comboBoxWPA.Text = PRE_SHARE_KEY;
				else
					comboBoxWPA.Text = _device.UserConfig.Parameters.EAPType.ToString();
				if (_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
				{
					if (_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
				}
				else
					comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
			}
			else if(!_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
			{
				radioButtonStaticWEP.Checked = true;
				if (isNewCPUBoard)
				{
					chkAdHoc.Enabled = true;
				}
			}
			else if(_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
			{
				if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
				{
					radioButtonNone.Checked = true;
					if (isNewCPUBoard)
					{
						chkAdHoc.Enabled = true;
					}
				}
				if(!_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
				{
					comboBoxDynamicWEP.Text = _device.UserConfig.Parameters.EAPType.ToString();
					radioButtonDynamicWEP.Checked = true;
					comboBoxDynamicWEP.Enabled = true;
					if(_device.UserConfig.Parameters.EAPType.ToString() == "PEAP")
					{
						if(_device.UserConfig.Parameters.InnerAuthentication.ToString() == "EAP/MSCHAPv2")
							comboBoxInnerAuthentication.Text = "MSCHAPv2";
					}
					else
						comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
				}
			}
		}
		/// <summary>
		/// Mirrors the stored ON/OFF flags into check boxes. Each change raises its handler, which
		/// writes the flag back and, for server validation, also enables or disables the
		/// certificate group.
		/// </summary>
		protected void SetValueSettings()
		{
			// Only the exact text "ON" checks the box; any other value, including lowercase,
			// leaves it unchecked.
			if (_device.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
				checkBoxServerCertificateValidation.Checked = true;
			else
				checkBoxServerCertificateValidation.Checked = false;
			if (isNewCPUBoard)
			{
				if (_device.UserConfig.Parameters.AcquirePAC.ToString().Equals("ON"))
					checkBoxAcquirePAC.Checked = true;
				else
					checkBoxAcquirePAC.Checked = false;
			}
		}
		/// <summary>
		/// Selects the certificate radio from the prefix of `RootCertificateAction`: "Current",
		/// "Factory" or "Install". A value with none of these prefixes leaves the radios as they
		/// were.
		/// </summary>
		protected void SetValueCertificate()
		{
			if (_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Current"))
			{
				radioButtonUseCurrentCertificate.Checked = true;
				radioButtonfactoryDefaultCertificate.Checked = false;
				radioButtonUploadCertificate.Checked = false;
			}
			
			// The greedy pattern replaces everything from the first "(" to the last ")". For
			// example, "Use current certificate ()" with "ca.cer" becomes "Use current certificate
			// (ca.cer)", and a repeated call still leaves one pair of brackets.
			radioButtonUseCurrentCertificate.Text = System.Text.RegularExpressions.Regex.Replace(radioButtonUseCurrentCertificate.Text, "\\(.*\\)", "(" + _device.UserConfig.Parameters.RootCertificate.ToString() + ")");
			if (_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Factory"))
			{
				radioButtonUseCurrentCertificate.Checked = false;
				radioButtonfactoryDefaultCertificate.Checked = true;
				radioButtonUploadCertificate.Checked = false;
			}
			if (_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Install"))
			{
				radioButtonUseCurrentCertificate.Checked = false;
				radioButtonfactoryDefaultCertificate.Checked = false;
				radioButtonUploadCertificate.Checked = true;

			}
			
		}
		/// <summary>
		/// Sets the PAC choice from whether a current PAC name is stored, and writes `PACAction` to
		/// match.
		/// </summary>
		protected void SetValuePAC()
		{
			// Uses the same greedy bracket replacement as the certificate label, so the radio text
			// always shows the latest stored PAC name.
			radioButtonUseCurrentPAC.Text = System.Text.RegularExpressions.Regex.Replace(radioButtonUseCurrentPAC.Text, "\\(.*\\)", "(" + _device.UserConfig.Parameters.PAC.ToString() + ")");
			// With a stored PAC, "use current" is selected and the path fields are disabled. With
			// an empty name, "use current" is disabled and the download option is forced, which
			// enables the path and password fields.
			if(_device.UserConfig.Parameters.PAC.ToString() != "")
			{
				radioButtonUseCurrentPAC.Checked = true;
				radioButtonUseCurrentPAC.Enabled = true;
				radioButtonDownloadPAC.Checked = false;
				EnablePACPath(false);
				_device.UserConfig.Parameters.PACAction.FromString("Current");
			}
			else
			{
				radioButtonUseCurrentPAC.Checked = false;
				radioButtonUseCurrentPAC.Enabled = false;
				radioButtonDownloadPAC.Checked = true;
				EnablePACPath(true);
				_device.UserConfig.Parameters.PACAction.FromString("Install New");
			}
		}

		/// <summary>
		/// Resets `EAPType`, WPA, WPA2 (new boards only) and `Auth` to their defaults, then selects
		/// the radio that those defaults imply.
		/// </summary>
		private void SetFactorydefaultSecurity()
		{
			_device.UserConfig.Parameters.EAPType.SetDefault();
			_device.UserConfig.Parameters.WPA.SetDefault();
			if (isNewCPUBoard)
			{
				_device.UserConfig.Parameters.WPA2.SetDefault();
			}
			_device.UserConfig.Parameters.Auth.SetDefault();
			// If None was not already checked, its handler writes the no-security values and
			// clears the WEP keys. `SetValueSecurity` then re-reads the defaults and may select a
			// different radio.
			radioButtonNone.Checked = true;
			SetValueSecurity();
		}
		/// <summary>
		/// Resets the certificate page controls and the certificate action, then shows the
		/// certificate radios again. On new boards it also rebuilds the channel list.
		/// </summary>
		private void SetFactorydefaultCertificate()
		{
			SetFactoryDefault(tabPage5);
			_device.UserConfig.Parameters.RootCertificateAction.SetDefault();
			SetValueCertificate();
			if (isNewCPUBoard)
			{
				SetChannels();
			}
		}
		/// <summary>
		/// Resets the EAP settings group through the base and resets its parameters to their
		/// defaults. It then copies those defaults back into the controls, because the base reset
		/// alone does not set these fields.
		/// </summary>
		private void SetFactorydefaultSettings()
		{
			
			SetFactoryDefault(dwep);

			// Setting the check box raises its handler, which writes the same ON/OFF value back
			// and enables or disables the certificate group.
			_device.UserConfig.Parameters.ServerCertificateValidation.SetDefault();
			if (_device.UserConfig.Parameters.ServerCertificateValidation.ToString().Equals("ON"))
				checkBoxServerCertificateValidation.Checked = true;
			else
				checkBoxServerCertificateValidation.Checked = false;
			_device.UserConfig.Parameters.InnerAuthentication.SetDefault();
			_device.UserConfig.Parameters.OuterName.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName1.SetDefault();
			_device.UserConfig.Parameters.ServerCommonName2.SetDefault();
			// The controls are refreshed from the parameters after `SetDefault`, so the editors
			// show the default values.
			comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
			ultraTextEditorOuterName.Text = _device.UserConfig.Parameters.OuterName.ToString();
			ultraTextEditorServerCommonName1.Text = _device.UserConfig.Parameters.ServerCommonName1.ToString();
			ultraTextEditorServerCommonName2.Text = _device.UserConfig.Parameters.ServerCommonName2.ToString();
		}
		private void SetFactorydefaultWEP()
		{
			SetFactoryDefault(swep);
		}
		private void SetFactorydefaultPSK()
		{
			SetFactoryDefault(wpapsk);
		}
		private void SetFactorydefaultWireless()
		{
			SetFactoryDefault(tabPage2);
		}
		

		private void ultraButtonFactoryDefaults_Click(object sender, System.EventArgs e)
		{
			SetFactorydefaultSecurity();
		}

		/// <summary>
		/// Factory defaults for the Wireless page: resets its controls, reloads the ad-hoc flag on
		/// new boards, and resets roaming to its default.
		/// </summary>
		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			SetFactorydefaultWireless();
			if (isNewCPUBoard)
			{
				chkAdHoc.Checked = _device.UserConfig.Parameters.AdHoc.ToString().ToUpper().Equals("ADHOC");
			}
			// Maps the stored roaming digit to the combo text: "1", "2" and "3" give the three
			// levels and "0" gives "Roaming Off". Any other value leaves the combo unchanged.
			_device.UserConfig.Parameters.Roaming.SetDefault();
			if (_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("1"))
			{
				cmbRoaming.Text = "Level1 - Standard";
			}
			else if (_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("2"))
			{
				cmbRoaming.Text = "Level2 - More Reluctant";
			}
			else if (_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("3"))
			{
				cmbRoaming.Text = "Level3 - Very Reluctant";
			}
			else if (_device.UserConfig.Parameters.Roaming.ToString().ToUpper().Equals("0"))
			{
				cmbRoaming.Text = "Roaming Off";
			}
		}

		/// <summary>
		/// Each of the four security radios uses the same body. Both the radio being checked and
		/// the one being unchecked raise `CheckedChanged`, so a switch runs `SetEnableOnButtons`
		/// more than once, each time reading whichever radio is checked by then.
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
		/// Applies the checked security radio to the UI and writes the matching parameter values
		/// straight into `_device.UserConfig`. The ad-hoc rule is applied first, then one branch
		/// per mode, then the `Auth` combo and the flow buttons.
		/// </summary>
		private void SetEnableOnButtons()
		{
			if (isNewCPUBoard)
			{
				// In ad-hoc mode on a new board, dynamic WEP and WPA cannot be chosen, and
				// `EAPType` is forced to "OFF" whatever radio is checked.
				if (chkAdHoc.Checked)
				{
					radioButtonDynamicWEP.Enabled = false;
					comboBoxDynamicWEP.Enabled = false;
					radioButtonWPA.Enabled = false;
					cmbWPAopt.Enabled = false;
					comboBoxWPA.Enabled = false;
					_device.UserConfig.Parameters.EAPType.FromString("OFF");
				}
				else
				{
					radioButtonDynamicWEP.Enabled = true;
					comboBoxDynamicWEP.Enabled = true;
					radioButtonWPA.Enabled = true;
					cmbWPAopt.Enabled = true;
					comboBoxWPA.Enabled = true;
				}
			}

			// No security: shows the static WEP group with its fields disabled and disables the
			// settings reset button.
			if(radioButtonNone.Checked)
			{
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				if (isNewCPUBoard)
				{
					cmbWPAopt.Enabled = false;
				}
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				EnableStaticWEP(false);
				EnableCertificate(false);
				ultraButton4.Enabled = false;

				// Choosing None clears every security value: WEP off, empty PSK, no EAP, WPA/WPA2
				// off, active key "0" and all four keys emptied.
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				if (isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WPA2.FromString("OFF");
				}
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
				_device.UserConfig.Parameters.WepKey1.FromString("");
				_device.UserConfig.Parameters.WepKey2.FromString("");
				_device.UserConfig.Parameters.WepKey3.FromString("");
				_device.UserConfig.Parameters.WepKey4.FromString("");
			}
			else if(radioButtonStaticWEP.Checked)
			{
				// Static WEP: only the key fields are enabled, and the EAP/PSK values are cleared.
				// The stored keys are kept.
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				if (isNewCPUBoard)
				{
					cmbWPAopt.Enabled = false;
				}
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;
				EnableStaticWEP(true);
				EnableCertificate(false);
				ultraButton4.Enabled = true;
				// Only new boards set `WepOnOff` "ON" for static WEP. On old boards
				// `SetValueSecurity` recognises static WEP from the non-zero active key instead.
				if (isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WepOnOff.FromString("ON");
				}
				else
				{
					_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				}

				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				if (isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WPA2.FromString("OFF");
				}
			}
			else if(radioButtonDynamicWEP.Checked)
			{
				// Dynamic WEP (802.1x): shows the EAP settings group and lets the protocol combo
				// choose which fields appear.
				ultraLabel45.Enabled = true;
				comboBoxDynamicWEP.Enabled = true;
				ultraLabel25.Enabled = false;
				comboBoxWPA.Enabled = false;
				if (isNewCPUBoard)
				{
					cmbWPAopt.Enabled = false;
				}
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false; 

				// PEAP cannot use PAP or "EAP/MSCHAPv2" as its inner method, because `EnablePEAP`
				// removes them. An empty value or one of these is replaced by "MSCHAPv2" and
				// stored.
				if (comboBoxDynamicWEP.Text.Equals("PEAP"))
				{
					if (comboBoxInnerAuthentication.Text.Equals("") || comboBoxInnerAuthentication.Text.Equals("EAP/MSCHAPv2") || comboBoxInnerAuthentication.Text.Equals("PAP") || comboBoxInnerAuthentication.Text.Equals("Pap"))
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
						_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
					}
				}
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
					_device.UserConfig.Parameters.OuterName.FromString("");
				}
				else if(comboBoxDynamicWEP.Text.Equals("EAP-FAST"))
				{
					EnableFAST();
					EnableCertificate(false);
					_device.UserConfig.Parameters.OuterName.FromString("");
				}
				ultraButton4.Enabled = true;

				// TTLS and PEAP had the certificate group enabled just above; here it is narrowed
				// to follow the validation check box. Any other text, including an empty one, is
				// treated the same way, while LEAP and EAP-FAST keep the group disabled.
				if (!comboBoxDynamicWEP.Text.Equals("LEAP") && !comboBoxDynamicWEP.Text.Equals("EAP-FAST"))
				{
					if (checkBoxServerCertificateValidation.Checked)
						groupBox3.Enabled = true;
					else if (!checkBoxServerCertificateValidation.Checked)
						groupBox3.Enabled = false;
				}

				// As with static WEP, only new boards set `WepOnOff` "ON" for dynamic WEP.
				if (isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WepOnOff.FromString("ON");
				}
				else
				{
					_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				}
				_device.UserConfig.Parameters.WepKey1.FromString("");
				_device.UserConfig.Parameters.WepKey2.FromString("");
				_device.UserConfig.Parameters.WepKey3.FromString("");
				_device.UserConfig.Parameters.WepKey4.FromString("");
				_device.UserConfig.Parameters.PSK.FromString("");
				// The protocol text is stored verbatim, for example "TTLS". The static keys, PSK
				// and WPA flags are cleared and the active key is set to "0".
				_device.UserConfig.Parameters.EAPType.FromString(comboBoxDynamicWEP.Text);
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				if (isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WPA2.FromString("OFF");
				}
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
			}
			else if(radioButtonWPA.Checked)
			{
				// WPA: enables the protocol combo and, on new boards, the WPA/WPA2 selector. The
				// channel list is disabled.
				ultraLabel45.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				ultraLabel25.Enabled = true;
				comboBoxWPA.Enabled = true;
				if (isNewCPUBoard)
				{
					cmbWPAopt.Enabled = true;
					// WPA is not offered with ad-hoc, so the channel choice is turned off here.
					cmbChannel.Enabled = false;
				}
				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;

				if (comboBoxWPA.Text.Equals("PEAP"))
				{
					if (comboBoxInnerAuthentication.Text.Equals("") || comboBoxInnerAuthentication.Text.Equals("EAP/MSCHAPv2") || comboBoxInnerAuthentication.Text.Equals("PAP") || comboBoxInnerAuthentication.Text.Equals("Pap"))
					{
						comboBoxInnerAuthentication.Text = "MSCHAPv2";
						_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
					}
				}
				if(comboBoxWPA.Text.Equals("TTLS"))
				{
					EnableTTLS();
					EnableCertificate(true);
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else if(comboBoxWPA.Text.Equals("LEAP"))
				{
					EnableLEAP();
					EnableCertificate(false);
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else if(comboBoxWPA.Text.Equals("PEAP"))
				{
					EnablePEAP();
					EnableCertificate(true);
					_device.UserConfig.Parameters.OuterName.FromString("");
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else if(comboBoxWPA.Text.Equals("EAP-FAST"))
				{
					EnableFAST();
					EnableCertificate(false);
					_device.UserConfig.Parameters.OuterName.FromString("");
					_device.UserConfig.Parameters.PSK.FromString("");
				}
				else
				{
					// Any protocol text other than the four EAP names, which means the pre-shared
					// key item or an empty selection, shows the PSK group instead of the EAP
					// settings.
					dwep.Visible = false;
					wpapsk.Visible = true;
					EnableCertificate(false);
				}
				ultraButton4.Enabled = true;

				if (comboBoxWPA.Text.Equals("TTLS") || comboBoxWPA.Text.Equals("PEAP"))
				{
					if (checkBoxServerCertificateValidation.Checked)
						groupBox3.Enabled = true;
					else if (!checkBoxServerCertificateValidation.Checked)
						groupBox3.Enabled = false;
				}

				// WEP is always off under WPA. Old boards set only the WPA flag. New boards take
				// it from the selector: "WPA" sets WPA on and WPA2 off, "WPA2" does the reverse,
				// and an empty selection leaves both unchanged.
				_device.UserConfig.Parameters.WepOnOff.FromString("OFF");
				if (!isNewCPUBoard)
				{
					_device.UserConfig.Parameters.WPA.FromString("ON");
				}
				else
				{
					// Branches on the WPA/WPA2 selector's text; only the two listed values change
					// the flags.
					if (cmbWPAopt.Text.Equals("WPA"))
					{
						_device.UserConfig.Parameters.WPA.FromString("ON");
						_device.UserConfig.Parameters.WPA2.FromString("OFF");
					}
					else if (cmbWPAopt.Text.Equals("WPA2"))
					{
						_device.UserConfig.Parameters.WPA.FromString("OFF");
						_device.UserConfig.Parameters.WPA2.FromString("ON");

					}
				}
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
				_device.UserConfig.Parameters.WepKey1.FromString("");
				_device.UserConfig.Parameters.WepKey2.FromString("");
				_device.UserConfig.Parameters.WepKey3.FromString("");
				_device.UserConfig.Parameters.WepKey4.FromString("");


				// An empty protocol leaves `EAPType` unchanged. The pre-shared key item maps to
				// "OFF", and any EAP name is stored as typed.
				if(!comboBoxWPA.Text.Equals(""))
				{
					if(comboBoxWPA.Text.Contains("Pre-share"))
						_device.UserConfig.Parameters.EAPType.FromString("OFF");
					else
						_device.UserConfig.Parameters.EAPType.FromString(comboBoxWPA.Text);
				}
				// The PSK is copied from the editor only when the PSK group is showing. Each EAP
				// protocol branch above has already stored an empty PSK.
				if(wpapsk.Visible)
				{
					_device.UserConfig.Parameters.PSK.FromString(ultraTextEditorPSK.Text);
				}
				// When no inner method is shown and the stored one is empty, TTLS or PEAP in
				// either protocol combo defaults it to "MSCHAPv2" in both the parameter and the
				// combo.
				if (comboBoxInnerAuthentication.Text.Equals(""))
				{
					if (comboBoxDynamicWEP.Text.Equals("TTLS") || comboBoxWPA.Text.Equals("TTLS"))
					{
						if (_device.UserConfig.Parameters.InnerAuthentication.ToString().Equals(""))
						{
							_device.UserConfig.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
						}
					}
					if (comboBoxDynamicWEP.Text.Equals("PEAP") || comboBoxWPA.Text.Equals("PEAP"))
					{
						if (_device.UserConfig.Parameters.InnerAuthentication.ToString().Equals(""))
						{
							_device.UserConfig.Parameters.InnerAuthentication.FromString("MSCHAPv2");
							comboBoxInnerAuthentication.Text = _device.UserConfig.Parameters.InnerAuthentication.ToString();
						}
					}
				}
			}
			// The `Auth` combo depends on the mode just applied. The flow buttons depend on the
			// group visibility and the certificate group state set above.
			SetAuth();
			SetFlowButtons();

		}
		/// <summary>
		/// TTLS uses every EAP field: inner method, outer name, both server common names and the
		/// validation check box.
		/// </summary>
		private void EnableTTLS()
		{
			dwep.Text = "TTLS settings";
			ultraLabel20.Enabled = true;
			comboBoxInnerAuthentication.Enabled = true;
			
			ultraLabel21.Enabled = true;
			ultraTextEditorOuterName.Enabled = true;
			
			ultraLabel23.Enabled = true;
			ultraTextEditorServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ultraTextEditorServerCommonName2.Enabled = true;

			ultraLabel20.Visible = true;
			comboBoxInnerAuthentication.Visible = true;
			
			ultraLabel21.Visible = true;
			ultraTextEditorOuterName.Visible = true;
			
			ultraLabel23.Visible = true;
			ultraTextEditorServerCommonName1.Visible = true;
			ultraLabel24.Visible = true;
			ultraTextEditorServerCommonName2.Visible = true;

			// Restores "PAP" if `EnablePEAP` removed it. Either spelling counts, so the item is
			// not added twice.
			bool exists = false;
			foreach(string item in comboBoxInnerAuthentication.Items)
			{
				if(item == "PAP" || item == "Pap")
				{
					exists = true;
					break;
				}
			}
			if(!exists)
				comboBoxInnerAuthentication.Items.Add("PAP");
			
			// Restores "EAP/MSCHAPv2" in the same way, adding it only when it is missing.
			bool exists1 = false;
			foreach(string item in comboBoxInnerAuthentication.Items)
			{
				if(item == "EAP/MSCHAPv2")
				{
					exists1 = true;
				}
			}
			if(!exists1)
				comboBoxInnerAuthentication.Items.Add("EAP/MSCHAPv2");
			checkBoxServerCertificateValidation.Enabled = true;
			checkBoxServerCertificateValidation.Visible = true;
		}

		/// <summary>
		/// PEAP hides the outer name and limits the inner methods to the PEAP-compatible ones.
		/// </summary>
		private void EnablePEAP()
		{
			dwep.Text = "PEAP settings";
			ultraLabel20.Enabled = true;
			comboBoxInnerAuthentication.Enabled = true;
			
			ultraLabel21.Enabled = false;
			ultraTextEditorOuterName.Enabled = false;
			
			ultraLabel23.Enabled = true;
			ultraTextEditorServerCommonName1.Enabled = true;
			ultraLabel24.Enabled = true;
			ultraTextEditorServerCommonName2.Enabled = true;

			ultraLabel20.Visible = true;
			comboBoxInnerAuthentication.Visible = true;
			
			ultraLabel21.Visible = false;
			ultraTextEditorOuterName.Visible = false;
			
			ultraLabel23.Visible = true;
			ultraTextEditorServerCommonName1.Visible = true;
			ultraLabel24.Visible = true;
			ultraTextEditorServerCommonName2.Visible = true;

			// The removals change the items list while it is being enumerated, so the loop exits
			// right after them. After removal, the designer list leaves "MSCHAPv2", "EAP/MD5" and
			// "EAP/GTC".
			foreach(string item in comboBoxInnerAuthentication.Items)
			{
				if(item == "PAP" || item == "Pap" || item == "EAP/MSCHAPv2")
				{
					try
					{
						comboBoxInnerAuthentication.Items.Remove("PAP");
						comboBoxInnerAuthentication.Items.Remove("Pap");
						comboBoxInnerAuthentication.Items.Remove("EAP/MSCHAPv2");
						// If the removal cleared the selection, index 0 picks "MSCHAPv2", the
						// first remaining item.
						if(comboBoxInnerAuthentication.SelectedIndex < 0)
							comboBoxInnerAuthentication.SelectedIndex = 0;
						break;
					}
					catch
					{}

				}
			}
			checkBoxServerCertificateValidation.Enabled = true;
			checkBoxServerCertificateValidation.Visible = true;
		}

		/// <summary>
		/// LEAP shows only the user name and password. The validation check box is hidden and
		/// disabled because LEAP uses no certificate.
		/// </summary>
		private void EnableLEAP()
		{
			dwep.Text = "LEAP settings";
			ultraLabel20.Visible = false;
			comboBoxInnerAuthentication.Visible = false;
			
			ultraLabel21.Visible = false;
			ultraTextEditorOuterName.Visible = false;
			
			ultraLabel23.Visible = false;
			ultraTextEditorServerCommonName1.Visible = false;
			ultraLabel24.Visible = false;
			ultraTextEditorServerCommonName2.Visible = false;
			checkBoxServerCertificateValidation.Enabled = false;
			checkBoxServerCertificateValidation.Visible = false;
		}

		/// <summary>
		/// EAP-FAST shows the same fields as LEAP under its own group title. The certificate page
		/// is replaced by the PAC page in the wizard flow.
		/// </summary>
		private void EnableFAST()
		{
			dwep.Text = "EAP-FAST settings";
			ultraLabel20.Visible = false;
			comboBoxInnerAuthentication.Visible = false;
			
			ultraLabel21.Visible = false;
			ultraTextEditorOuterName.Visible = false;
			
			ultraLabel23.Visible = false;
			ultraTextEditorServerCommonName1.Visible = false;
			ultraLabel24.Visible = false;
			ultraTextEditorServerCommonName2.Visible = false;
			checkBoxServerCertificateValidation.Enabled = false;
			checkBoxServerCertificateValidation.Visible = false;

		}


		/// <summary>
		/// Enables or disables the four key editors, their labels, the active-key combo and the
		/// hex-format check box together.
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
		/// Toggles the three certificate radios and their enclosing group as one unit.
		/// </summary>
		private void EnableCertificate(bool _enable)
		{
			radioButtonUseCurrentCertificate.Enabled = _enable;
			radioButtonfactoryDefaultCertificate.Enabled = _enable;
			radioButtonUploadCertificate.Enabled = _enable;
			groupBox3.Enabled = _enable;
		}

		/// <summary>
		/// Enables the path, browse and password label for a certificate download. The password
		/// editor itself follows whether the chosen file needs a password.
		/// </summary>
		private void EnableCertificatePath(bool _enable)
		{
			ultraLabel26.Enabled = _enable;
			ultraTextEditorRootCertificate.Enabled = _enable;
			button1.Enabled = _enable;
			ultraLabel22.Enabled = _enable;
			// Starts disabled, so turning the path off always turns the password off too.
			ultraTextEditorRootCertificatePassword.Enabled = false;
			try
			{
				if(_enable)
				{
					// If checking the file throws, for example because the path is empty or
					// unreadable, the password editor stays disabled.
					if(Quabedor.Shared.Utilities.CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
						ultraTextEditorRootCertificatePassword.Enabled = true;
					else
						ultraTextEditorRootCertificatePassword.Enabled = false;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Enables or disables every PAC path and password control together.
		/// </summary>
		private void EnablePACPath(bool _enable)
		{
			label1.Enabled = _enable;
			label2.Enabled = _enable;
			textBoxPACPath.Enabled = _enable;
			textBoxPACPassword.Enabled = _enable;
			btnPACBrowse.Enabled = _enable;
		}
		/// <summary>
		/// Also raised when this radio is unchecked; the action is written only when it is the
		/// checked one.
		/// </summary>
		private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if(radioButtonUseCurrentCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Current");
			}
		}

		/// <summary>
		/// Server validation decides whether the certificate group is usable. It also decides on
		/// page 4 whether the wizard ends there or goes on to the certificate page, so the flow
		/// buttons are refreshed.
		/// </summary>
		private void checkBoxServerCertificateValidation_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxServerCertificateValidation.Checked)
			{
				groupBox3.Enabled = true;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("ON");
			}
			if (!checkBoxServerCertificateValidation.Checked)
			{
				groupBox3.Enabled = false;
				_device.UserConfig.Parameters.ServerCertificateValidation.FromString("OFF");
			}
			SetFlowButtons();
		}

		/// <summary>
		/// The factory-default certificate needs no path, so the path fields are disabled. The
		/// action is written only when this radio is checked.
		/// </summary>
		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(false);
			if(radioButtonfactoryDefaultCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
			}
		}

		/// <summary>
		/// A certificate download needs a file and maybe a password, so the path fields are
		/// enabled. The action is written only when this radio is checked.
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
		/// Handler for the WPA protocol combo: reapplies the security rules, then stores the inner
		/// method when TTLS is chosen.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
			// Skipped on the first event from either protocol combo, so loading does not overwrite
			// the stored inner method with the combo's text.
			if(comboBoxWPA.Text.Equals("TTLS") && !isFirstLoadProtocol)
				_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
			isFirstLoadProtocol = false;
		}

		/// <summary>
		/// Reapplies the security rules for whichever combo raised the event.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
		}

		/// <summary>
		/// Same logic as the WPA protocol handler, for the dynamic WEP protocol combo, sharing the
		/// same first-event flag.
		/// </summary>
		private void comboBoxDynamicWEP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
			if(comboBoxDynamicWEP.Text.Equals("TTLS") && !isFirstLoadProtocol)
				_device.UserConfig.Parameters.InnerAuthentication.FromString(comboBoxInnerAuthentication.Text);
			isFirstLoadProtocol = false;
		}

		/// <summary>
		/// Resets whichever group is showing on the Settings page: the PSK group or the EAP
		/// settings under WPA, the EAP settings under dynamic WEP, and otherwise the static WEP
		/// group.
		/// </summary>
		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			if(radioButtonWPA.Checked)
			{
				if(wpapsk.Visible)
					SetFactorydefaultPSK();
				else
					SetFactorydefaultSettings();
			}
			else if(radioButtonDynamicWEP.Checked)
				SetFactorydefaultSettings();
			else
				SetFactorydefaultWEP();
		}

		/// <summary>
		/// Lets the user pick a certificate file. A cancelled dialog changes nothing.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false;
			openFileDialog1.Filter = 
				"All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				ultraTextEditorRootCertificate.Text = openFileDialog1.FileName;
				// The chosen path goes into both the editor and `UserConfig.Files`, before the
				// file is checked for a password.
				_device.UserConfig.Files.RootCertificate.FromString(openFileDialog1.FileName);
				SetCertificateControls();
			}
		}

		/// <summary>
		/// Inspects the chosen certificate file to decide between asking for a password and
		/// allowing the info view.
		/// </summary>
		private void SetCertificateControls()
		{
			try
			{
				// A file that needs a password enables the password box and keeps "Show Info"
				// disabled.
				if(Quabedor.Shared.Utilities.CertificateUtil.RequiresPassword(ultraTextEditorRootCertificate.Text))
				{
					ultraTextEditorRootCertificatePassword.Enabled = true;
					btnShowCertInfo.Enabled = false;
				}
				else
				{
					// A file without a password clears any earlier password from both the box and
					// the parameter, then enables "Show Info".
					ultraTextEditorRootCertificatePassword.Enabled = false;
					ultraTextEditorRootCertificatePassword.Text = "";
					_device.UserConfig.Parameters.RootCertificatePassword.FromString("");
					btnShowCertInfo.Enabled = true;
					return;
				}
			}
				catch
				{
					// If the file cannot be inspected, the path and password are cleared from the
					// controls and the password parameter, and an error box is shown.
					btnShowCertInfo.Enabled = false;
					ultraTextEditorRootCertificatePassword.Enabled = false;
					ultraTextEditorRootCertificatePassword.Text = "";
					ultraTextEditorRootCertificate.Text = "";
					_device.UserConfig.Parameters.RootCertificatePassword.FromString("");
					MessageBox.Show(this, "Could not load certificate", "Load certificate error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
		}

		/// <summary>
		/// Shows the certificate's details using the current path and password text.
		/// </summary>
		private void btnShowCertInfo_Click(object sender, System.EventArgs e)
		{
			Quabedor.Shared.Utilities.CertificateUtil.ShowCert(ultraTextEditorRootCertificate.Text, ultraTextEditorRootCertificatePassword.Text);
		}

		/// <summary>
		/// Checking this radio raises its handler, which writes "Factory Default" as the
		/// certificate action and disables the path fields.
		/// </summary>
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			radioButtonfactoryDefaultCertificate.Checked = true;
		}

		/// <summary>
		/// Rebuilds the channel list for the country or region and tries to keep the current
		/// selection.
		/// </summary>
		private void SetChannels()
		{
			int index = cmbChannel.SelectedIndex;
			// Eleven channels by default. A country or region containing "EU" gives 13 and one
			// containing "JAPAN" gives 14, compared case-insensitively. The old-board branch reads
			// `comboBoxCountry.SelectedItem`, so it needs a selected country.
			int max = 11; 
			if (!isNewCPUBoard)
			{
				if (comboBoxCountry.SelectedItem.ToString().ToUpper().IndexOf("EU") >= 0)
					max = 13;
				else if (comboBoxCountry.SelectedItem.ToString().ToUpper().IndexOf("JAPAN") >= 0)
					max = 14;
			}
			else
			{
				if (textBoxRegion.Text.ToUpper().IndexOf("EU") >= 0)
					max = 13;
				else if (textBoxRegion.Text.ToUpper().IndexOf("JAPAN") >= 0)
					max = 14;
			}

			int i = 0;
			string[] channels = new string[max];

			// Copies only the first `max` presentation values. Filling every slot needs the
			// parameter to supply at least `max` values.
			foreach (string channel in _device.UserConfig.Parameters.Channel.GetPresentationValues())
			{
				channels[i] = channel;
				i++;

				if (i == channels.Length)
					break;
			}

			cmbChannel.Items.Clear();
			cmbChannel.Items.AddRange(channels);

			// Keeps the old index when it still fits. For example, index 12 survives under "EU"
			// (13 channels), but under 11 channels it falls back to 0.
			if ((index >= 0) && (index < max))
			{
				cmbChannel.SelectedIndex = index;
			}
			else
				cmbChannel.SelectedIndex = 0;

		}
		/// <summary>
		/// The forward button's text also carries the wizard state: `ultraButton3_Click` tests for
		/// "Apply" to decide between saving and moving on. The OK button is enabled only on a final
		/// page.
		/// </summary>
		private void SetApplyAndOK(bool set)
		{
			if (set)
			{
				ultraButton3.Text = "Apply";
				ultraButton1.Enabled = true;
			}
			else
			{
				ultraButton3.Text = "Next >";
				ultraButton1.Enabled = false;
			}
		}
		/// <summary>
		/// Decides, from the current page and security choices, whether the current page is the
		/// last one (Apply) or has a following page (Next). It also enables Back on every page
		/// except the first.
		/// </summary>
		private void SetFlowButtons()
		{
			bool setAndOK = false;
			if (_currTabPage == 1)
			{
				buttonBack.Enabled = false;
			}
			else if (_currTabPage == 2)
			{
				buttonBack.Enabled = true;
			}
			else if(_currTabPage == 3)
			{
				buttonBack.Enabled = true;
				// No security ends the wizard on page 3. For dynamic WEP or WPA, an empty protocol
				// combo is given its first item, "TTLS". That selection raises the combo's handler
				// and so reapplies `SetEnableOnButtons`.
				if(radioButtonNone.Checked)
				{
					setAndOK = true; 
				}
				else if(radioButtonDynamicWEP.Enabled && radioButtonDynamicWEP.Checked)
				{
					comboBoxDynamicWEP.Enabled = true;
					// Selecting index 0 here makes sure page 3 never leaves without a protocol
					// when one of these modes is active.
					if(comboBoxDynamicWEP.SelectedIndex < 0)
						comboBoxDynamicWEP.SelectedIndex = 0;
				}
				else if(radioButtonWPA.Enabled && radioButtonWPA.Checked)
				{
					if (isNewCPUBoard)
					{
						cmbWPAopt.Enabled = true;
						if (cmbWPAopt.SelectedIndex < 0)
							cmbWPAopt.SelectedIndex = 0;
					}
					comboBoxWPA.Enabled = true;
					if(comboBoxWPA.SelectedIndex < 0)
						comboBoxWPA.SelectedIndex = 0;
				}
			}
			else if(_currTabPage == 4)
			{
				buttonBack.Enabled = true;
				// Static WEP ends on page 4. On new boards EAP-FAST continues to the PAC page. An
				// enabled certificate group continues to the certificate page. Anything else, such
				// as LEAP or PSK, ends on page 4.
				if(radioButtonStaticWEP.Checked)
				{
					setAndOK = true; 
				}
				else if (isNewCPUBoard)
				{
					// EAP-FAST exists only on new boards, so old boards decide page 4 purely on
					// the certificate group.
					if (radioButtonDynamicWEP.Checked && comboBoxDynamicWEP.Text.Equals("EAP-FAST"))
					{
						setAndOK = false;
					}
					else if (radioButtonWPA.Checked && comboBoxWPA.Text.Equals("EAP-FAST"))
					{
						setAndOK = false;
					}
					else if (groupBox3.Enabled)
					{
						setAndOK = false;
					}
					else
						setAndOK = true;
				}
				else
				{
					if (groupBox3.Enabled)
					{
						setAndOK = false;
					}
					else
						setAndOK = true;
				}
			}
			else if(_currTabPage == 5)
			{
				// Pages 5 and 6 always end the wizard. Page 6 is therefore reached only from page
				// 4, and old boards never reach it.
				setAndOK = true; 
			}
			else if (_currTabPage == 6)
			{
				setAndOK = true;
			}
			SetApplyAndOK(setAndOK);
		}
		
		/// <summary>
		/// Validates the current page before the base OK action runs; on failure it shows the
		/// collected message instead.
		/// </summary>
		protected override void ultraButton1_Click(object sender, System.EventArgs e)
		{
			if(ValidateControls())
				base.ultraButton1_Click(sender, e);
			else
				MessageBox.Show(_strError);
		}
		/// <summary>
		/// Validates first. It then saves through the base when the button reads "Apply"; otherwise
		/// it moves forward and refreshes the buttons.
		/// </summary>
		protected override void ultraButton3_Click(object sender, System.EventArgs e)
		{
			if (ValidateControls())
			{
				if (ultraButton3.Text == "Apply")
				{
					base.ultraButton3_Click(sender, e);
				}
				else
				{
					if (isNewCPUBoard)
					{
						if (_currTabPage == 4)
						{
							// On a new board, EAP-FAST on page 4 skips the certificate page and
							// goes from 4 to 6. Every other case moves one page forward.
							if ((radioButtonDynamicWEP.Checked && comboBoxDynamicWEP.Text.Equals("EAP-FAST")) ||
								(radioButtonWPA.Checked && comboBoxWPA.Text.Equals("EAP-FAST")))
								DisplayTab(_currTabPage + 2);
							else
								DisplayTab(_currTabPage + 1);
						}
						else
							DisplayTab(_currTabPage + 1);
					}
					else
						DisplayTab(_currTabPage + 1);

					SetFlowButtons();
				}
			}
			else
				MessageBox.Show(_strError);
		}

		/// <summary>
		/// Back mirrors the forward skip: page 6 returns to 4, because page 6 is entered only from
		/// page 4. Every other page steps back by one.
		/// </summary>
		private void buttonPrevious_Click(object sender, System.EventArgs e)
		{
			if (isNewCPUBoard)
			{
				if (_currTabPage == 6)
					DisplayTab(_currTabPage - 2);
				else
					DisplayTab(_currTabPage - 1);
			}
			else
				DisplayTab(_currTabPage - 1);
			SetFlowButtons();
		}

		/// <summary>
		/// Keeps exactly one page in the tab control by removing the current page and adding the
		/// requested one.
		/// </summary>
		private void DisplayTab(int tab)
		{
			// Before the first call the designer has put all six pages in the control, so all of
			// them are removed.
			if(_currTabPage == 0)
			{
				tabControl1.Controls.Remove(tabPage1);
				tabControl1.Controls.Remove(tabPage2);
				tabControl1.Controls.Remove(tabPage3);
				tabControl1.Controls.Remove(tabPage4);
				tabControl1.Controls.Remove(tabPage5);
				tabControl1.Controls.Remove(tabPage6);
			}
			else
			{
				switch(_currTabPage)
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
					case 6:
						tabControl1.Controls.Remove(tabPage6);
						break;
				}
			}
			// A number outside 1–6 removes the current page without adding one and leaves
			// `_currTabPage` unchanged.
			switch(tab)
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
					// Arriving at the Security page with ad-hoc on forces None if dynamic WEP or
					// WPA was left checked, since neither is allowed in ad-hoc mode.
					if (isNewCPUBoard && chkAdHoc.Checked)
					{
						if (radioButtonDynamicWEP.Checked || radioButtonWPA.Checked)
						{
							radioButtonNone.Checked = true;
						}
					}
					break;
				case 4:
					tabControl1.Controls.Add(tabPage4);
					_currTabPage = tab;
					break;
				case 5:
					tabControl1.Controls.Add(tabPage5);
					_currTabPage = tab;
					break;
				case 6:
					tabControl1.Controls.Add(tabPage6);
					_currTabPage = tab;
					break;
			}
			// With a single page in the control, index 0 is always the page just added.
			tabControl1.SelectedIndex = 0;
		}


		/// <summary>
		/// Checks only the fields on the current page and returns false with `_strError` set when
		/// one is missing or wrong. Most branches stop at the first problem found.
		/// </summary>
		private bool ValidateControls()
		{
			
			bool noError = true;
			_strError = String.Empty;

			if(_currTabPage == 2)
			{
				if(ultraTextEditorSSID.Text.Trim().Length == 0)
				{
					_strError = "Please enter a SSID.";
					noError = false;
				}
				else if (chkAdHoc.Checked && cmbChannel.Text.Length == 0)
				{
					_strError = "Please select a Channel.";
					noError = false;
				}
			}
			else if(_currTabPage == 3)
			{
				// Enabled protocol combos must have a choice. On new boards the WPA-type check
				// runs afterwards and can replace the protocol message.
				if(comboBoxDynamicWEP.Enabled && comboBoxDynamicWEP.Text.Length == 0)
				{
					_strError = "Please select a Protocol.";
					noError = false;
				}
				else if(comboBoxWPA.Enabled && comboBoxWPA.Text.Length == 0)
				{
					_strError = "Please select a Protocol.";
					noError = false;
				}
				// An enabled but empty WPA/WPA2 selector is an error on new boards.
				if (isNewCPUBoard)
				{
					if ((cmbWPAopt.Enabled) && (cmbWPAopt.Text.Length == 0))
					{
						_strError = "Please select a WPA type.";
						noError = false;
					}
				}
			}
			else if(_currTabPage == 4)
			{
				// Static WEP requires an active key and a non-blank value in that key's editor. An
				// exception in this check becomes the error text.
				if(radioButtonStaticWEP.Checked)
				{
					try
					{
						// The combo items run from "Wep Key 1 Active" to "Wep Key 4 Active", so
						// the selected index plus one is the key number; no selection gives 0.
						switch(comboBoxActiveWepKey.SelectedIndex + 1)
						{
							case 0:
								_strError = "Please select an Active WEP Key.";
								noError = false;
								break;
							case 1:
								if(ultraTextEditorWepKey1.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 1.";
									noError = false;
								}
								break;
							case 2:
								if(ultraTextEditorWepKey2.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 2.";
									noError = false;
								}
								break;
							case 3:
								if(ultraTextEditorWepKey3.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 3.";
									noError = false;
								}
								break;
							case 4:
								if(ultraTextEditorWepKey4.Text.Trim().Length == 0)
								{
									_strError = "Please enter a value in WEP Key 4.";
									noError = false;
								}
								break;
						}
					}
					catch (Exception _e)
					{
						_strError = _e.ToString();
						noError = false;
					}
				}
				else if(wpapsk.Visible)
				{
					if(ultraTextEditorPSK.Enabled && ultraTextEditorPSK.Text.Trim().Length == 0)
					{
						_strError = "Please enter a Preshared Key.";
						noError = false;
					}
				}
				else if(ultraTextEditorEAPUser.Enabled && ultraTextEditorEAPUser.Text.Trim().Length == 0)
				{
					_strError = "Please enter a User Name.";
					noError = false;
				}
				else if(ultraTextEditorEAPPassword.Enabled && ultraTextEditorEAPPassword.Text.Trim().Length == 0)
				{
					_strError = "Please enter a Password.";
					noError = false;
				}
				else if(comboBoxInnerAuthentication.Enabled && comboBoxInnerAuthentication.Text.Trim().Length == 0)
				{
					_strError = "Please enter an Inner Authentication.";
					noError = false;
				}
			}
			else if(_currTabPage == 5)
			{
				// Certificate page: an enabled path must not be blank, an enabled password must
				// not be blank, and a given password must open the file.
				if(ultraTextEditorRootCertificate.Enabled && ultraTextEditorRootCertificate.Text.Trim().Length == 0)
				{
					_strError = "Please select a certificate file.";
					noError = false;
				}
				else if(ultraTextEditorRootCertificatePassword.Enabled && ultraTextEditorRootCertificatePassword.Text.Trim().Length == 0)
				{
					_strError = "Please enter a Password.";
					noError = false;
				}
				else if(ultraTextEditorRootCertificatePassword.Enabled && 
					ultraTextEditorRootCertificatePassword.Text.Trim().Length != 0 && 
					!Quabedor.Shared.Utilities.CertificateUtil.IsValidPassword(ultraTextEditorRootCertificate.Text.Trim(), ultraTextEditorRootCertificatePassword.Text.Trim()))
				{
					// A wrong password is cleared so that the user enters it again.
					_strError = "Certificate Password is not correct.";
					noError = false;
					ultraTextEditorRootCertificatePassword.Text = "";
				}
			}
			// PAC page: choosing download with an empty enabled path fails only when automatic PAC
			// provisioning is off.
			if (isNewCPUBoard)
			{
				if ((_currTabPage == 6) && radioButtonDownloadPAC.Checked && (textBoxPACPath.Enabled) && (textBoxPACPath.Text.Trim().Length == 0))
				{					
					if (!checkBoxAcquirePAC.Checked)
					{
						_strError = "Please select .pac file for download.";
						noError = false;					
					}
				}							
			}				
			return noError;
		}

		/// <summary>
		/// Shows the authentication combo for the chosen security mode and keeps the `Auth`
		/// parameter consistent with it.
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
				// Static WEP allows shared authentication, so the "Shared" item is added only if
				// it is not already present.
				bool exists = false;
				foreach(string item in cmbAuth.Items)
				{
					if(item == "Shared")
					{
						exists = true;
						break;
					}
				}
				if(!exists)
					cmbAuth.Items.Add("Shared");
				cmbAuth.Text = _device.UserConfig.Parameters.Auth.ToString();
			}
			else if(radioButtonDynamicWEP.Checked)
			{
				lblAuth.Visible = true;
				cmbAuth.Visible = true;
				cmbAuth.Enabled = true;
				// Dynamic WEP does not offer "Shared". The loop exits right after the removal
				// because the items list has changed.
				foreach(string item in cmbAuth.Items)
				{
					if(item == "Shared")
					{
						try
						{
							cmbAuth.Items.Remove("Shared");
							break;
						}
						catch
						{}
					}
				}
				// A stored "SHARED" is not valid for dynamic WEP, so it becomes "AUTO" in both the
				// combo and the parameter.
				if(_device.UserConfig.Parameters.Auth.ToString().Equals("SHARED"))
				{
					cmbAuth.Text = "AUTO";
					_device.UserConfig.Parameters.Auth.FromString(cmbAuth.Text);
				}
				else
					cmbAuth.Text = _device.UserConfig.Parameters.Auth.ToString();
			}
			else if(radioButtonWPA.Checked)
			{
				// WPA always uses "OPEN": the combo is fixed to it, disabled, and the value is
				// stored.
				lblAuth.Visible = true;
				cmbAuth.Visible = true;
				cmbAuth.Text = "OPEN"; //default value for WPA
				cmbAuth.Enabled = false;
				_device.UserConfig.Parameters.Auth.FromString(cmbAuth.Text);
			}
		}
		/// <summary>
		/// Acts only for the radio being checked. It disables the path fields and records "Current"
		/// as the PAC action.
		/// </summary>
		private void radioButtonUseCurrentPAC_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonUseCurrentPAC.Checked)
			{
				EnablePACPath(false);
				_device.UserConfig.Parameters.PACAction.FromString("Current");
			}
		}

		/// <summary>
		/// Acts only for the radio being checked. It enables the path fields and records "Install
		/// New" as the PAC action.
		/// </summary>
		private void radioButtonDownloadPAC_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonDownloadPAC.Checked)
			{
				EnablePACPath(true);
				_device.UserConfig.Parameters.PACAction.FromString("Install New");
			}
		}

		/// <summary>
		/// Writes "ON" or "OFF" to `AcquirePAC` to match the check box. That flag lets
		/// `ValidateControls` accept a download with no PAC file.
		/// </summary>
		private void checkBoxAcquirePAC_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxAcquirePAC.Checked)
			{
				_device.UserConfig.Parameters.AcquirePAC.FromString("ON");
			}
			if (!checkBoxAcquirePAC.Checked)
			{
				_device.UserConfig.Parameters.AcquirePAC.FromString("OFF");
			}

		}

		/// <summary>
		/// Lets the user pick a PAC file and stores the path in both the editor and
		/// `UserConfig.Files`. A cancelled dialog changes nothing.
		/// </summary>
		private void btnPACBrowse_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Multiselect = false;
			openFileDialog1.Filter =
				"All supported formats (*.pac)|*.pac|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				textBoxPACPath.Text = openFileDialog1.FileName;
				_device.UserConfig.Files.PAC.FromString(openFileDialog1.FileName);
			}
		}
		/// <summary>
		/// Switches between ad-hoc and infrastructure mode in the UI. Forcing the security choice
		/// back to None happens later, when page 3 is displayed.
		/// </summary>
		private void chkAdHoc_CheckedChanged(object sender, EventArgs e)
		{
			// The tag holds the same "ADHOC"/"INFRA" words that `LoadDataToControls` compares the
			// `AdHoc` parameter against.
			chkAdHoc.Tag = ((CheckBox)sender).Checked ? "ADHOC" : "INFRA";
			if (chkAdHoc.Checked)
			{
				radioButtonDynamicWEP.Enabled = false;
				comboBoxDynamicWEP.Enabled = false;
				radioButtonWPA.Enabled = false;
				cmbWPAopt.Enabled = false;
				comboBoxWPA.Enabled = false;
				lblChannel.Enabled = true;
				cmbChannel.Enabled = true;
			}
			else
			{
				// Unchecking re-enables only the two radio buttons and disables the channel list.
				// The protocol combos and the WPA selector are re-enabled by `SetEnableOnButtons`
				// and `SetFlowButtons`.
				radioButtonDynamicWEP.Enabled = true;
				radioButtonWPA.Enabled = true;
				lblChannel.Enabled = false;
				cmbChannel.Enabled = false;
			}
		}

		/// <summary>
		/// "WPA" sets WPA on and WPA2 off. Any other text, including an empty selection, sets WPA2
		/// on and WPA off.
		/// </summary>
		private void cmbWPAopt_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbWPAopt.Text.Equals("WPA"))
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
	}
}
