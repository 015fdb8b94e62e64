/*
 * Binds a tabbed wireless settings form to the device's user configuration parameters and keeps
 * the security pages consistent with the chosen authentication mode. RelateControlAndParameters
 * first loads the mode, the certificate choice, the status labels and the key fields from
 * _device.UserConfig.Parameters, then pairs each editable control with its parameter in
 * _relations. After that, every change to a mode radio button or protocol combo runs
 * SetEnableOnButtons. It shows one of the swep, dwep or wpapsk groups, enables the matching fields
 * and writes EAPType, WPA, ActiveWepKey and PSK straight back into the parameters. The
 * factory-default buttons reset a page or group through the base SetFactoryDefault, then re-read
 * the affected parameters into the radio buttons and check boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.TALRETOR.IPL1000.Shared;
using Quabedor.TALRETOR.IPL1000.Parameter;

using Quabedor.Shared.Images;
using Quabedor.Shared.Utilities;
using Quabedor.Communication;

namespace Quabedor.TALRETOR.IPL1000.UserInterface
{
	/// <summary>
	/// Zusammenfassung für NetworkWireless.
	/// </summary>
	public class NetworkWirelessDlg : Quabedor.TALRETOR.IPL1000.Shared.dlgSettingsBase2
	{
		#region -- Windows Form Designer generated code --

		/// <summary>
		/// Wireless page with the SSID and the country/region group; tabPage1 and tabControl1 are
		/// not declared here, so they come from the base class.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Security page holding the four mode radio buttons and the two protocol combos.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Settings page where swep, dwep and wpapsk sit at the same spot; SetEnableOnButtons
		/// leaves exactly one of them visible.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage4;
		/// <summary>
		/// Certificate page with the three certificate choices and the path and password fields.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label ultraLabelSignalStrength;
		/// <summary>
		/// Shows one of six signal images picked by SetSignalImage, or the zero image when there is
		/// no connection object.
		/// </summary>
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
		/// The mode radio buttons share this container, so checking one unchecks the others, and
		/// CheckedChanged fires on both.
		/// </summary>
		private System.Windows.Forms.GroupBox wpa;
		private System.Windows.Forms.RadioButton radioButtonWPA;
		private System.Windows.Forms.RadioButton radioButtonDynamicWEP;
		private System.Windows.Forms.RadioButton radioButtonStaticWEP;
		private System.Windows.Forms.RadioButton radioButtonNone;
		private System.Windows.Forms.Label ultraLabel25;
		/// <summary>
		/// Protocol list for WPA; SetEnableOnButtons handles any text other than TTLS, PEAP or LEAP
		/// as the preshared-key case.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxWPA;
		private System.Windows.Forms.Label ultraLabel45;
		/// <summary>
		/// Protocol list for Dynamic WEP; its text is written into EAPType whenever that mode is
		/// applied.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxDynamicWEP;
		private System.Windows.Forms.Button ultraButton4;
		/// <summary>
		/// Preshared-key group, shown only for WPA with the PSK protocol.
		/// </summary>
		private System.Windows.Forms.GroupBox wpapsk;
		private System.Windows.Forms.Label ultraLabel49;
		private System.Windows.Forms.TextBox ultraTextEditorPSK;
		/// <summary>
		/// Static WEP group, shown for both None and Static WEP but enabled only for Static WEP.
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
		/// <summary>
		/// Item n-1 reads Wep Key n Active; SetComValue selects it by building that text from
		/// ActiveWepKey.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxActiveWepKey;
		/// <summary>
		/// Shared by Dynamic WEP and the WPA EAP protocols; EnableTTLS, EnablePEAP and EnableLEAP
		/// retitle it and switch its fields.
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
		/// <summary>
		/// EnableTTLS and EnablePEAP rebuild the item list; EnableLEAP leaves the last list in
		/// place and only disables the combo.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxInnerAuthentication;
		private System.Windows.Forms.Button ultraButton5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnShowCertInfo;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox ultraTextEditorRootCertificatePassword;
		private System.Windows.Forms.TextBox ultraTextEditorRootCertificate;
		/// <summary>
		/// Only this choice enables the path, browse and password fields, through
		/// EnableCertificatePath(true).
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonUploadCertificate;
		private System.Windows.Forms.RadioButton radioButtonfactoryDefaultCertificate;
		private System.Windows.Forms.RadioButton radioButtonUseCurrentCertificate;
		private System.Windows.Forms.Label ultraLabel22;
		private System.Windows.Forms.Label ultraLabel26;
		/// <summary>
		/// Used by button1_Click to pick a certificate file.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		////<summary>
		////Erforderliche Designervariable.
		////</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parameterless constructor for the designer; only the other overload hands a device and
		/// title to the base dialog.
		/// </summary>
		public NetworkWirelessDlg()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Passes the device and title to the base dialog before the controls are built; _device,
		/// which every method here reads, comes from the base class.
		/// </summary>
		public NetworkWirelessDlg(IIPLDevice device, string title) : base(device, title)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		////<summary>
		//// Die verwendeten Ressourcen bereinigen.
		////</summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, then the base disposes
			// the rest.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		////<summary>
		////Erforderliche Methode für die Designerunterstützung.
		////Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
		////werden.
		////</summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkWirelessDlg));
            this.tabPage2 = new System.Windows.Forms.TabPage();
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
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.wpa.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.dwep.SuspendLayout();
            this.swep.SuspendLayout();
            this.wpapsk.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(76, 352);
            this.ultraButton1.Name = "ultraButton1";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(156, 352);
            this.ultraButton2.Name = "ultraButton2";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(236, 352);
            this.ultraButton3.Name = "ultraButton3";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(292, 310);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(300, 336);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage2
            // 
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
            this.groupBox4.Location = new System.Drawing.Point(4, 55);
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
            this.ultraLabel46.Size = new System.Drawing.Size(86, 16);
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
            this.ultraTextEditorCountryUnLockCode.Text = "";
            // 
            // ultraLabel51
            // 
            this.ultraLabel51.AutoSize = true;
            this.ultraLabel51.Location = new System.Drawing.Point(12, 63);
            this.ultraLabel51.Name = "ultraLabel51";
            this.ultraLabel51.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel51.TabIndex = 9;
            this.ultraLabel51.Text = "Unlock Code:";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel30.Location = new System.Drawing.Point(8, 19);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(34, 16);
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
            this.ultraLabel25.Size = new System.Drawing.Size(49, 16);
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
            this.ultraLabel45.Size = new System.Drawing.Size(49, 16);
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
            this.comboBoxDynamicWEP.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.swep);
            this.tabPage4.Controls.Add(this.ultraButton4);
            this.tabPage4.Controls.Add(this.wpapsk);
            this.tabPage4.Controls.Add(this.dwep);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(292, 310);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Settings";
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
            this.checkBoxServerCertificateValidation.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // ultraTextEditorServerCommonName2
            // 
            this.ultraTextEditorServerCommonName2.Location = new System.Drawing.Point(132, 160);
            this.ultraTextEditorServerCommonName2.Name = "ultraTextEditorServerCommonName2";
            this.ultraTextEditorServerCommonName2.Size = new System.Drawing.Size(128, 20);
            this.ultraTextEditorServerCommonName2.TabIndex = 45;
            this.ultraTextEditorServerCommonName2.Text = "";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel24.Location = new System.Drawing.Point(12, 164);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(132, 16);
            this.ultraLabel24.TabIndex = 42;
            this.ultraLabel24.Text = "Server Common Name 2:";
            // 
            // ultraTextEditorServerCommonName1
            // 
            this.ultraTextEditorServerCommonName1.Location = new System.Drawing.Point(132, 132);
            this.ultraTextEditorServerCommonName1.Name = "ultraTextEditorServerCommonName1";
            this.ultraTextEditorServerCommonName1.Size = new System.Drawing.Size(128, 20);
            this.ultraTextEditorServerCommonName1.TabIndex = 44;
            this.ultraTextEditorServerCommonName1.Text = "";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel23.Location = new System.Drawing.Point(12, 136);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(132, 16);
            this.ultraLabel23.TabIndex = 40;
            this.ultraLabel23.Text = "Server Common Name 1:";
            // 
            // ultraTextEditorOuterName
            // 
            this.ultraTextEditorOuterName.Location = new System.Drawing.Point(132, 104);
            this.ultraTextEditorOuterName.Name = "ultraTextEditorOuterName";
            this.ultraTextEditorOuterName.Size = new System.Drawing.Size(128, 20);
            this.ultraTextEditorOuterName.TabIndex = 43;
            this.ultraTextEditorOuterName.Text = "";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel21.Location = new System.Drawing.Point(12, 108);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(69, 16);
            this.ultraLabel21.TabIndex = 38;
            this.ultraLabel21.Text = "Outer Name:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel20.Location = new System.Drawing.Point(12, 80);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(108, 16);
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
            this.ultraTextEditorEAPPassword.Text = "";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel19.Location = new System.Drawing.Point(12, 52);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(57, 16);
            this.ultraLabel19.TabIndex = 34;
            this.ultraLabel19.Text = "Password:";
            // 
            // ultraTextEditorEAPUser
            // 
            this.ultraTextEditorEAPUser.Location = new System.Drawing.Point(132, 20);
            this.ultraTextEditorEAPUser.Name = "ultraTextEditorEAPUser";
            this.ultraTextEditorEAPUser.Size = new System.Drawing.Size(128, 20);
            this.ultraTextEditorEAPUser.TabIndex = 40;
            this.ultraTextEditorEAPUser.Text = "";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.AutoSize = true;
            this.ultraLabel33.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel33.Location = new System.Drawing.Point(12, 24);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(64, 16);
            this.ultraLabel33.TabIndex = 31;
            this.ultraLabel33.Text = "User Name:";
            // 
            // comboBoxInnerAuthentication
            // 
            this.comboBoxInnerAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInnerAuthentication.Location = new System.Drawing.Point(132, 76);
            this.comboBoxInnerAuthentication.Name = "comboBoxInnerAuthentication";
            this.comboBoxInnerAuthentication.Size = new System.Drawing.Size(128, 21);
            this.comboBoxInnerAuthentication.TabIndex = 42;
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
            this.ultraTextEditorWepKey4.Text = "";
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.AutoSize = true;
            this.ultraLabel31.Location = new System.Drawing.Point(8, 108);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(65, 16);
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
            this.ultraTextEditorWepKey3.Text = "";
            // 
            // ultraTextEditorWepKey2
            // 
            this.ultraTextEditorWepKey2.Location = new System.Drawing.Point(80, 52);
            this.ultraTextEditorWepKey2.Name = "ultraTextEditorWepKey2";
            this.ultraTextEditorWepKey2.PasswordChar = '*';
            this.ultraTextEditorWepKey2.Size = new System.Drawing.Size(192, 20);
            this.ultraTextEditorWepKey2.TabIndex = 32;
            this.ultraTextEditorWepKey2.Text = "";
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.Location = new System.Drawing.Point(8, 84);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(65, 16);
            this.ultraLabel27.TabIndex = 10;
            this.ultraLabel27.Text = "WEP Key 3:";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Location = new System.Drawing.Point(8, 56);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(65, 16);
            this.ultraLabel28.TabIndex = 9;
            this.ultraLabel28.Text = "WEP Key 2:";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(8, 28);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(65, 16);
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
            this.ultraTextEditorWepKey1.Text = "";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.AutoSize = true;
            this.ultraLabel32.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel32.Location = new System.Drawing.Point(8, 168);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(90, 16);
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
            this.ultraLabel49.Size = new System.Drawing.Size(82, 16);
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
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.ultraButton5);
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(292, 310);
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
            this.ultraTextEditorRootCertificatePassword.Text = "";
            this.ultraTextEditorRootCertificatePassword.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditor7_Validating);
            // 
            // ultraTextEditorRootCertificate
            // 
            this.ultraTextEditorRootCertificate.Enabled = false;
            this.ultraTextEditorRootCertificate.Location = new System.Drawing.Point(72, 128);
            this.ultraTextEditorRootCertificate.Name = "ultraTextEditorRootCertificate";
            this.ultraTextEditorRootCertificate.Size = new System.Drawing.Size(120, 20);
            this.ultraTextEditorRootCertificate.TabIndex = 53;
            this.ultraTextEditorRootCertificate.Text = "";
            // 
            // radioButtonUploadCertificate
            // 
            this.radioButtonUploadCertificate.Location = new System.Drawing.Point(16, 96);
            this.radioButtonUploadCertificate.Name = "radioButtonUploadCertificate";
            this.radioButtonUploadCertificate.Size = new System.Drawing.Size(136, 16);
            this.radioButtonUploadCertificate.TabIndex = 52;
            this.radioButtonUploadCertificate.Text = "Upload certificate";
            this.radioButtonUploadCertificate.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButtonfactoryDefaultCertificate
            // 
            this.radioButtonfactoryDefaultCertificate.Location = new System.Drawing.Point(16, 56);
            this.radioButtonfactoryDefaultCertificate.Name = "radioButtonfactoryDefaultCertificate";
            this.radioButtonfactoryDefaultCertificate.Size = new System.Drawing.Size(216, 32);
            this.radioButtonfactoryDefaultCertificate.TabIndex = 51;
            this.radioButtonfactoryDefaultCertificate.Text = "Re-install the factory default certificate (issued by Intermec)";
            this.radioButtonfactoryDefaultCertificate.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButtonUseCurrentCertificate
            // 
            this.radioButtonUseCurrentCertificate.Checked = true;
            this.radioButtonUseCurrentCertificate.Location = new System.Drawing.Point(16, 28);
            this.radioButtonUseCurrentCertificate.Name = "radioButtonUseCurrentCertificate";
            this.radioButtonUseCurrentCertificate.Size = new System.Drawing.Size(264, 24);
            this.radioButtonUseCurrentCertificate.TabIndex = 50;
            this.radioButtonUseCurrentCertificate.TabStop = true;
            this.radioButtonUseCurrentCertificate.Text = "Use current certificate..()";
            this.radioButtonUseCurrentCertificate.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel22.Enabled = false;
            this.ultraLabel22.Location = new System.Drawing.Point(16, 168);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(57, 16);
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
            this.ultraLabel26.Size = new System.Drawing.Size(31, 16);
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
            this.ultraLabelSignalStrength.Size = new System.Drawing.Size(30, 16);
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
            this.ultraLabelState.Size = new System.Drawing.Size(74, 16);
            this.ultraLabelState.TabIndex = 6;
            this.ultraLabelState.Text = "Authenticated";
            // 
            // ultraLabelSpeed
            // 
            this.ultraLabelSpeed.AutoSize = true;
            this.ultraLabelSpeed.Location = new System.Drawing.Point(152, 40);
            this.ultraLabelSpeed.Name = "ultraLabelSpeed";
            this.ultraLabelSpeed.Size = new System.Drawing.Size(47, 16);
            this.ultraLabelSpeed.TabIndex = 5;
            this.ultraLabelSpeed.Text = "11 Mbps";
            // 
            // ultraLabelConnected
            // 
            this.ultraLabelConnected.AutoSize = true;
            this.ultraLabelConnected.Location = new System.Drawing.Point(152, 20);
            this.ultraLabelConnected.Name = "ultraLabelConnected";
            this.ultraLabelConnected.Size = new System.Drawing.Size(59, 16);
            this.ultraLabelConnected.TabIndex = 4;
            this.ultraLabelConnected.Text = "Connected";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(16, 80);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(79, 16);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Authentication:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(85, 16);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Signal Strength:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(40, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Speed:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(39, 16);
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
            this.ultraLabelPrinterName.Size = new System.Drawing.Size(28, 16);
            this.ultraLabelPrinterName.TabIndex = 16;
            this.ultraLabelPrinterName.Text = "PF2i";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(16, 100);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(64, 16);
            this.ultraLabel17.TabIndex = 15;
            this.ultraLabel17.Text = "DNS Name:";
            // 
            // ultraLabelNetmask
            // 
            this.ultraLabelNetmask.AutoSize = true;
            this.ultraLabelNetmask.Location = new System.Drawing.Point(152, 60);
            this.ultraLabelNetmask.Name = "ultraLabelNetmask";
            this.ultraLabelNetmask.Size = new System.Drawing.Size(77, 16);
            this.ultraLabelNetmask.TabIndex = 14;
            this.ultraLabelNetmask.Text = "255.255.255.0";
            // 
            // ultraLabelDefaultRouter
            // 
            this.ultraLabelDefaultRouter.AutoSize = true;
            this.ultraLabelDefaultRouter.Location = new System.Drawing.Point(152, 80);
            this.ultraLabelDefaultRouter.Name = "ultraLabelDefaultRouter";
            this.ultraLabelDefaultRouter.Size = new System.Drawing.Size(77, 16);
            this.ultraLabelDefaultRouter.TabIndex = 13;
            this.ultraLabelDefaultRouter.Text = "192.168.237.1";
            // 
            // ultraLabelIPAddress
            // 
            this.ultraLabelIPAddress.AutoSize = true;
            this.ultraLabelIPAddress.Location = new System.Drawing.Point(152, 40);
            this.ultraLabelIPAddress.Name = "ultraLabelIPAddress";
            this.ultraLabelIPAddress.Size = new System.Drawing.Size(89, 16);
            this.ultraLabelIPAddress.TabIndex = 12;
            this.ultraLabelIPAddress.Text = "192.168.237.214";
            // 
            // ultraLabelIPSelection
            // 
            this.ultraLabelIPSelection.AutoSize = true;
            this.ultraLabelIPSelection.Location = new System.Drawing.Point(152, 20);
            this.ultraLabelIPSelection.Name = "ultraLabelIPSelection";
            this.ultraLabelIPSelection.Size = new System.Drawing.Size(36, 16);
            this.ultraLabelIPSelection.TabIndex = 11;
            this.ultraLabelIPSelection.Text = "DHCP";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(16, 80);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel11.TabIndex = 10;
            this.ultraLabel11.Text = "Default Router:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(16, 60);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(73, 16);
            this.ultraLabel12.TabIndex = 9;
            this.ultraLabel12.Text = "Subnet Mask:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(16, 40);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(63, 16);
            this.ultraLabel13.TabIndex = 8;
            this.ultraLabel13.Text = "IP Address:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(16, 20);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(121, 16);
            this.ultraLabel14.TabIndex = 7;
            this.ultraLabel14.Text = "IP Assignment Method:";
            // 
            // NetworkWirelessDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(318, 384);
            this.Name = "NetworkWirelessDlg";
            this.Text = "NetworkWirelessDlg";
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.wpa.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.dwep.ResumeLayout(false);
            this.swep.ResumeLayout(false);
            this.wpapsk.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

		/// <summary>
		/// Loads the current parameter values into the controls before binding them. SetValue
		/// checks radio buttons, and their handlers write parameters. SetComValue fills the status
		/// labels and key fields. SetEnableOnButtons is called explicitly because radioButtonNone
		/// starts checked in the designer: checking it again raises no CheckedChanged, and the
		/// groups would keep their designer state.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			SetComValue();
			SetValue();
			SetEnableOnButtons();

			// Wireless
			this._relations.Add(ultraTextEditorSSID, _device.UserConfig.Parameters.SSID);
			// Each pair links a control to the parameter it edits; the Wireless page has the SSID,
			// the country combo and the unlock code.
			this._relations.Add(comboBoxCountry, _device.UserConfig.Parameters.Country);
			this._relations.Add(ultraTextEditorCountryUnLockCode, _device.UserConfig.Parameters.CountryUnLockCode);

			// Settings
			this._relations.Add(ultraTextEditorEAPUser, _device.UserConfig.Parameters.EAPUser);
			this._relations.Add(ultraTextEditorEAPPassword, _device.UserConfig.Parameters.EAPPassword);
			this._relations.Add(ultraTextEditorOuterName, _device.UserConfig.Parameters.OuterName);
			this._relations.Add(ultraTextEditorServerCommonName1, _device.UserConfig.Parameters.ServerCommonName1);
			this._relations.Add(ultraTextEditorServerCommonName2, _device.UserConfig.Parameters.ServerCommonName2);
			this._relations.Add(comboBoxInnerAuthentication, _device.UserConfig.Parameters.InnerAuthentication);

			this._relations.Add(ultraTextEditorWepKey1, _device.UserConfig.Parameters.WepKey1);
			this._relations.Add(ultraTextEditorWepKey2, _device.UserConfig.Parameters.WepKey2);
			this._relations.Add(ultraTextEditorWepKey3, _device.UserConfig.Parameters.WepKey3);
			this._relations.Add(ultraTextEditorWepKey4, _device.UserConfig.Parameters.WepKey4);
			this._relations.Add(comboBoxActiveWepKey, _device.UserConfig.Parameters.ActiveWepKey);
			
			// PSK is bound here and also written directly by SetEnableOnButtons, which clears it
			// for Static WEP and copies the text box in the WPA branch.
			this._relations.Add(ultraTextEditorPSK, _device.UserConfig.Parameters.PSK);

			// Certificate
			this._relations.Add(ultraTextEditorRootCertificate, _device.UserConfig.Parameters.RootCertificate);
			// button1_Click finds the certificate relation by the RootCertificateParameter type
			// rather than by control, so the RootCertificate pair above must stay in _relations
			// for a browsed path to reach the parameter.
			this._relations.Add(ultraTextEditorRootCertificatePassword, _device.UserConfig.Parameters.RootCertificatePassword);
		}

		/// <summary>
		/// Resets the Wireless page the same way SetFactorydefaultWireless does.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
			this.SetFactoryDefault(this.tabPage2);
		}

		/// <summary>
		/// With no connection object, the speed, strength and state labels are blanked and the
		/// zero-signal image is shown. With a connection that is not of network type, the label
		/// says Not Connected, but the values still come from the parameters, just as they do for a
		/// network connection.
		/// </summary>
		private void SetComValue()
		{
			if(_device.Connection == null)
			{
				// Not connect
				// Wireless
				this.ultraLabelConnected.Text = "Not Connected";
				this.ultraLabelSpeed.Text = "";
				this.ultraLabelSignalStrength.Text = "";
				this.ultraLabelState.Text = "";
				this.picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_0.png");
			}
			else 
			{
				if(_device.Connection.Type() == Connection2.ConnectionTypes.Network)
				{
					// Wireless
					this.ultraLabelConnected.Text = "Connected";
					this.ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					this.ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
					SetSignalImage();
					this.ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
				}
				else
				{
					// Not Connected
					// Wireless

					this.ultraLabelConnected.Text = "Not Connected";
					this.ultraLabelSpeed.Text = _device.UserConfig.Parameters.Speed.ToString() + " Mbps";
					this.ultraLabelSignalStrength.Text = _device.UserConfig.Parameters.SignalStrength.ToString() + " %";
					SetSignalImage();
					this.ultraLabelState.Text = _device.UserConfig.Parameters.State.ToString();
				}
			}
			// These labels and the key fields are filled whatever the connection state, straight
			// from the stored parameters.
			this.ultraLabelIPSelection.Text = _device.UserConfig.Parameters.IPSelection.ToString();
			this.ultraLabelIPAddress.Text = _device.UserConfig.Parameters.IPAddress.ToString();
			this.ultraLabelNetmask.Text = _device.UserConfig.Parameters.Netmask.ToString();
			this.ultraLabelDefaultRouter.Text = _device.UserConfig.Parameters.DefaultRouter.ToString();
			this.ultraLabelPrinterName.Text = _device.UserConfig.Parameters.PrinterName.ToString();

			this.ultraTextEditorWepKey1.Text = _device.UserConfig.Parameters.WepKey1.ToString();
			this.ultraTextEditorWepKey2.Text = _device.UserConfig.Parameters.WepKey2.ToString();
			this.ultraTextEditorWepKey3.Text = _device.UserConfig.Parameters.WepKey3.ToString();
			this.ultraTextEditorWepKey4.Text = _device.UserConfig.Parameters.WepKey4.ToString();
			// Rebuilds the combo item text from the stored number, so a value of 3 selects Wep Key
			// 3 Active.
			this.comboBoxActiveWepKey.Text = "Wep Key " + _device.UserConfig.Parameters.ActiveWepKey.ToString() + " Active";

			this.ultraTextEditorPSK.Text = _device.UserConfig.Parameters.PSK.ToString();
		}

		/// <summary>
		/// Maps the signal strength to the nearest of six image steps. The value is parsed from the
		/// parameter's text, and a value that fails to parse falls back to 0. Thresholds sit
		/// halfway between steps, so 73 becomes 80, 29 becomes 20 and 30 becomes 40. Anything
		/// negative gives 0, and anything from 90 up, including values over 100, gives 100. The
		/// step names the image, for example Wsignal_80.png.
		/// </summary>
		private void SetSignalImage()
		{
			// Image should contain "Wsignal_X.png" where X is: 0, 20, 40, 60, 80, or 100

			int _signal = 0;
			try
			{
				_signal = int.Parse(_device.UserConfig.Parameters.SignalStrength.ToString());
			}	
			catch 
			{
				_signal = 0;
			}
			// Round it to one of the displayed states. No other states will be stored.
			if(_signal < 10)
				_signal = 0;
			else if(_signal < 30)
				_signal = 20;
			else if(_signal < 50)
				_signal = 40;
			else if(_signal < 70)
				_signal = 60;
			else if(_signal < 90)
				_signal = 80;
			else
				_signal = 100;

			picSignalStrengthValue.Image = Quabedor.Shared.Images.Image.LoadImage("Wsignal_" + _signal + ".png");			
		}

		/// <summary>
		/// Reads the mode radios, the validation check box and the certificate choice from the
		/// parameters; checking a radio here runs its CheckedChanged handler, which can write
		/// parameters back.
		/// </summary>
		private void SetValue()
		{
			SetValueSecurity();
			SetValueSettings();
			SetValueCertificate();
		}

		/// <summary>
		/// Chooses the mode radio from three parameters. WPA ON always wins. Otherwise, EAPType OFF
		/// with ActiveWepKey 0 means None, EAPType OFF with any other key means Static WEP, and any
		/// other EAPType means Dynamic WEP. For example, EAPType PEAP with WPA OFF checks Dynamic
		/// WEP.
		/// </summary>
		private void SetValueSecurity()
		{
			string _eapType = _device.UserConfig.Parameters.EAPType.ToString();
			if(_device.UserConfig.Parameters.EAPType.ToString().Equals("OFF"))
			{
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					radioButtonWPA.Checked = true;
				}
				else
				{
					if(_device.UserConfig.Parameters.ActiveWepKey.ToString().Equals("0"))
					{
						radioButtonNone.Checked = true;
					}
					else
					{
						radioButtonStaticWEP.Checked = true;
					}
				}
			}
			else
			{
				if(_device.UserConfig.Parameters.WPA.ToString().Equals("ON"))
				{
					radioButtonWPA.Checked = true;
				}
				else
				{
					radioButtonDynamicWEP.Checked = true;
				}
			}
			// Both combos get the same EAP type text; SetEnableOnButtons later reads whichever one
			// belongs to the checked mode.
			this.comboBoxDynamicWEP.Text = _eapType;
			this.comboBoxWPA.Text = _eapType;
		}

		/// <summary>
		/// Inverse of checkBox2_CheckedChanged: the box is ticked only when
		/// ServerCertificateValidation reads ON, so any other text, not just OFF, clears it.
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
		}

		/// <summary>
		/// Selects the certificate radio by the prefix of RootCertificateAction, matching the
		/// Current, Factory Default and Install New strings the radio handlers write. The three
		/// tests are independent, and a value with none of these prefixes leaves the radios as they
		/// were.
		/// </summary>
		protected void SetValueCertificate()
		{
			if(_device.UserConfig.Parameters.RootCertificateAction.ToString().StartsWith("Current"))
			{
				this.radioButtonUseCurrentCertificate.Checked = true;
				this.radioButtonfactoryDefaultCertificate.Checked = false;
				this.radioButtonUploadCertificate.Checked = false;
			}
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
		/// Security page reset. It resets the settings, static WEP, preshared-key and certificate
		/// groups. It then sets EAPType and WPA to their defaults and saves them, so that
		/// SetValueSecurity checks the matching mode radio. Checking that radio runs
		/// SetEnableOnButtons, which writes EAPType, WPA and other parameters. The two saved
		/// defaults are then written back, so after the call EAPType and WPA hold their defaults
		/// and the radio shows the default mode.
		/// </summary>
		private void SetFactorydefaultSecurity()
		{
			SetFactorydefaultSettings();
			SetFactorydefaultWEP();
			SetFactorydefaultPSK();
			SetFactorydefaultCertificate();

			_device.UserConfig.Parameters.EAPType.SetDefault();
			_device.UserConfig.Parameters.WPA.SetDefault();
			string _EAPType = _device.UserConfig.Parameters.EAPType.ToString();
			string _WPAONOFF = _device.UserConfig.Parameters.WPA.ToString();
			
			SetValueSecurity();

			// Restoring must come after SetValueSecurity, so the defaults replace whatever its
			// handlers wrote.
			_device.UserConfig.Parameters.EAPType.FromString(_EAPType);
			_device.UserConfig.Parameters.WPA.FromString(_WPAONOFF);
		}

		/// <summary>
		/// After the base reset of the Certificate page, re-reads RootCertificateAction so the
		/// radios follow the parameter.
		/// </summary>
		private void SetFactorydefaultCertificate()
		{
			this.SetFactoryDefault(this.tabPage5);
			SetValueCertificate();
		}

		private void SetFactorydefaultSettings()
		{
			// SetValueSettings follows the dwep reset so the validation check box, which is driven
			// by its own parameter, matches it again.
			this.SetFactoryDefault(this.dwep);
			SetValueSettings();
		}

		private void SetFactorydefaultWEP()
		{
			this.SetFactoryDefault(this.swep);
		}

		private void SetFactorydefaultPSK()
		{
			this.SetFactoryDefault(this.wpapsk);
		}

		private void SetFactorydefaultWireless()
		{
			this.SetFactoryDefault(this.tabPage2);
		}

		/// <summary>
		/// Security page button; resets every group the security mode can show, not just the mode
		/// itself.
		/// </summary>
		private void ultraButtonFactoryDefaults_Click(object sender, System.EventArgs e)
		{
			this.SetFactorydefaultSecurity();
		}

		/// <summary>
		/// Wireless page button.
		/// </summary>
		private void ultraButton7_Click(object sender, System.EventArgs e)
		{
			this.SetFactorydefaultWireless();
		}

		/// <summary>
		/// Each mode radio routes to SetEnableOnButtons. When the user checks one radio, the
		/// previously checked one also fires, so the method runs twice and must depend only on the
		/// current Checked states.
		/// </summary>
		private void radioButtonWPA_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
		}

		private void radioButtonDynamicWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
		}

		private void radioButtonStaticWEP_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
		}

		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetEnableOnButtons();
		}

		/// <summary>
		/// Applies the checked mode to the controls and the parameters. Branches are tested in the
		/// order None, Static WEP, Dynamic WEP, WPA, and each returns, so at most one runs; when no
		/// radio is checked nothing changes. Each branch enables only its own protocol combo,
		/// chooses the visible group and writes EAPType, WPA and ActiveWepKey to match.
		/// </summary>
		private void SetEnableOnButtons()
		{
			if(radioButtonNone.Checked == true)
			{
				// None
				this.ultraLabel45.Enabled = false;
				this.comboBoxDynamicWEP.Enabled = false;
				this.ultraLabel25.Enabled = false;
				this.comboBoxWPA.Enabled = false;

				// None shows the static WEP group with its fields disabled and disables the
				// Settings page reset button.
				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;

				EnableStaticWEP(false);
				EnableCertificate(false);

				this.ultraButton4.Enabled = false;

				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				// ActiveWepKey 0 together with EAPType and WPA OFF is what SetValueSecurity reads
				// back as None.
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
				
				return;
			}
	
			if(radioButtonStaticWEP.Checked == true)
			{
				// Static WEP
				this.ultraLabel45.Enabled = false;
				this.comboBoxDynamicWEP.Enabled = false;
				this.ultraLabel25.Enabled = false;
				this.comboBoxWPA.Enabled = false;

				swep.Visible = true;
				dwep.Visible = false;
				wpapsk.Visible = false;

				EnableStaticWEP(true);
				EnableCertificate(false);

				this.ultraButton4.Enabled = true;

				// Static WEP does not write ActiveWepKey. It clears the stored preshared key and
				// turns EAP and WPA off, which SetValueSecurity reads back as Static WEP when the
				// key is nonzero.
				_device.UserConfig.Parameters.EAPType.FromString("OFF");
				_device.UserConfig.Parameters.PSK.FromString("");
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				return;
			}
		
			if(radioButtonDynamicWEP.Checked == true)
			{
				// Dynamic WEP
				this.ultraLabel45.Enabled = true;
				this.comboBoxDynamicWEP.Enabled = true;
				this.ultraLabel25.Enabled = false;
				this.comboBoxWPA.Enabled = false;

				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;

				// If the combo text is none of the three, for example empty before a protocol is
				// picked, no Enable method runs and the dwep fields keep their previous state,
				// while EAPType still receives that text below.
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

				this.ultraButton4.Enabled = true;

				_device.UserConfig.Parameters.EAPType.FromString(this.comboBoxDynamicWEP.Text);
				_device.UserConfig.Parameters.WPA.FromString("OFF");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
				return;
			}
		
			if(radioButtonWPA.Checked == true)
			{
				// WPA
				this.ultraLabel45.Enabled = false;
				this.comboBoxDynamicWEP.Enabled = false;
				this.ultraLabel25.Enabled = true;
				this.comboBoxWPA.Enabled = true;

				swep.Visible = false;
				dwep.Visible = true;
				wpapsk.Visible = false;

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
					// PSK
					this.dwep.Visible = false;
					// Any WPA protocol other than TTLS, LEAP or PEAP, including an empty
					// selection, swaps dwep for the preshared-key group.
					this.wpapsk.Visible = true;
					EnableCertificate(false);
				}

				this.ultraButton4.Enabled = true;

				_device.UserConfig.Parameters.WPA.FromString("ON");
				_device.UserConfig.Parameters.ActiveWepKey.FromString("0");
		
				// The last write depends on the WPA protocol. For TTLS, LEAP or PEAP the WPA
				// combo text becomes the EAP type; otherwise the preshared-key text box is
				// copied into PSK.
				if(comboBoxWPA.Text.Equals("TTLS") || comboBoxWPA.Text.Equals("LEAP") || comboBoxWPA.Text.Equals("PEAP"))
					_device.UserConfig.Parameters.EAPType.FromString(this.comboBoxWPA.Text);
				else
					_device.UserConfig.Parameters.PSK.FromString(this.ultraTextEditorPSK.Text);
				return;
			}
		}

		/// <summary>
		/// TTLS enables five inner methods, the outer name, both server common names and the
		/// validation box. Clearing the items drops any earlier selection, so the inner method must
		/// be picked again after a protocol switch.
		/// </summary>
		private void EnableTTLS()
		{
			this.dwep.Text = "TTLS settings";
			this.ultraLabel20.Enabled = true;
			this.comboBoxInnerAuthentication.Enabled = true;
			this.comboBoxInnerAuthentication.Items.Clear();
			this.comboBoxInnerAuthentication.Items.Add("PAP");
			this.comboBoxInnerAuthentication.Items.Add("MSCHAPv2");
			this.comboBoxInnerAuthentication.Items.Add("EAP/MSCHAPv2");
			this.comboBoxInnerAuthentication.Items.Add("EAP/MD5");
			this.comboBoxInnerAuthentication.Items.Add("EAP/GTC");
			this.ultraLabel21.Enabled = true;
			this.ultraTextEditorOuterName.Enabled = true;
			this.ultraLabel23.Enabled = true;
			this.ultraTextEditorServerCommonName1.Enabled = true;
			this.ultraLabel24.Enabled = true;
			this.ultraTextEditorServerCommonName2.Enabled = true;
			this.checkBoxServerCertificateValidation.Enabled = true;
		}

		/// <summary>
		/// PEAP offers only the three EAP inner methods and disables the outer name; the server
		/// names and validation stay enabled.
		/// </summary>
		private void EnablePEAP()
		{
			this.dwep.Text = "PEAP settings";
			this.ultraLabel20.Enabled = true;
			this.comboBoxInnerAuthentication.Enabled = true;
			this.comboBoxInnerAuthentication.Items.Clear();
			this.comboBoxInnerAuthentication.Items.Add("EAP/MSCHAPv2");
			this.comboBoxInnerAuthentication.Items.Add("EAP/MD5");
			this.comboBoxInnerAuthentication.Items.Add("EAP/GTC");
			this.ultraLabel21.Enabled = false;
			this.ultraTextEditorOuterName.Enabled = false;
			this.ultraLabel23.Enabled = true;
			this.ultraTextEditorServerCommonName1.Enabled = true;
			this.ultraLabel24.Enabled = true;
			this.ultraTextEditorServerCommonName2.Enabled = true;
			this.checkBoxServerCertificateValidation.Enabled = true;
		}

		/// <summary>
		/// LEAP disables everything but the user name and password, which no Enable method ever
		/// disables.
		/// </summary>
		private void EnableLEAP()
		{
			this.dwep.Text = "LEAP settings";
			this.ultraLabel20.Enabled = false;
			this.comboBoxInnerAuthentication.Enabled = false;
			this.ultraLabel21.Enabled = false;
			this.ultraTextEditorOuterName.Enabled = false;
			this.ultraLabel23.Enabled = false;
			this.ultraTextEditorServerCommonName1.Enabled = false;
			this.ultraLabel24.Enabled = false;
			this.ultraTextEditorServerCommonName2.Enabled = false;
			this.checkBoxServerCertificateValidation.Enabled = false;
		}

		/// <summary>
		/// Toggles every static WEP label and field together, including the hidden hex check box.
		/// </summary>
		private void EnableStaticWEP(bool _enable)
		{
			this.ultraLabel29.Enabled = _enable;
			this.ultraTextEditorWepKey1.Enabled = _enable;
			this.ultraLabel28.Enabled = _enable;
			this.ultraTextEditorWepKey2.Enabled = _enable;
			this.ultraLabel27.Enabled = _enable;
			this.ultraTextEditorWepKey3.Enabled = _enable;
			this.ultraLabel31.Enabled = _enable;
			this.ultraTextEditorWepKey4.Enabled = _enable;
			this.ultraLabel32.Enabled = _enable;
			this.comboBoxActiveWepKey.Enabled = _enable;
			this.checkBox1.Enabled = _enable;
		}

		/// <summary>
		/// Switches only the three certificate choices; the path fields are handled by
		/// EnableCertificatePath from the radio handlers.
		/// </summary>
		private void EnableCertificate(bool _enable)
		{
			this.radioButtonUseCurrentCertificate.Enabled = _enable;
			this.radioButtonfactoryDefaultCertificate.Enabled = _enable;
			this.radioButtonUploadCertificate.Enabled = _enable;
		}

		/// <summary>
		/// The password box is disabled first so that it stays disabled if RequiresPassword throws;
		/// the exception is swallowed, and the other fields keep the state set above.
		/// </summary>
		private void EnableCertificatePath(bool _enable)
		{
			this.ultraLabel26.Enabled = _enable;
			this.ultraTextEditorRootCertificate.Enabled = _enable;
			this.button1.Enabled = _enable;
			this.ultraLabel22.Enabled = _enable;
			this.ultraTextEditorRootCertificatePassword.Enabled = false;
			
			// try to enable/disable password textbox for certificate
			try
			{
				if(CertificateUtil.RequiresPassword(this.ultraTextEditorRootCertificate.Text) == true)
				{
					this.ultraTextEditorRootCertificatePassword.Enabled = true;
				}
				else
				{
					this.ultraTextEditorRootCertificatePassword.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Certificate radio handlers fire for both the radio being checked and the one being
		/// unchecked. Each one resets the path fields but writes RootCertificateAction only when
		/// its own radio is checked.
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
				// Factory Default begins with Factory, which SetValueCertificate tests for.
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Factory Default");
			}
		}

		private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableCertificatePath(true);
			if(radioButtonUploadCertificate.Checked)
			{
				_device.UserConfig.Parameters.RootCertificateAction.FromString("Install New");
			}
		}

		/// <summary>
		/// A protocol change for WPA or Dynamic WEP reapplies the whole mode, so the dwep fields
		/// and EAPType follow the new selection.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
		}

		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetEnableOnButtons();
		}

		/// <summary>
		/// Settings page reset button; it resets only the group the current mode uses. WPA uses the
		/// wpapsk group's Enabled property to choose between the preshared key and the EAP
		/// settings. Dynamic WEP resets the EAP settings. Anything else means Static WEP, since
		/// SetEnableOnButtons disables this button for None, and resets the WEP keys.
		/// </summary>
		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			if(radioButtonWPA.Checked == true)
			{
				// WPA
				if(wpapsk.Enabled == true)
				{
					// WPA-PSK
					SetFactorydefaultPSK();
				}
				else
				{
					// other eap
					SetFactorydefaultSettings();
				}
				
				return;
			}

			if(radioButtonDynamicWEP.Checked == true)
			{
				// Dynamic WEP
				SetFactorydefaultSettings();
				return;
			}

			// Static WEP
			SetFactorydefaultWEP();
			return;
		}

		/// <summary>
		/// Multiselect is off, so the loop sees one file name. When the file needs a password, the
		/// path is stored through the relation whose parameter is a RootCertificateParameter, the
		/// text box shows that parameter's text, and Show Info stays off until
		/// ultraTextEditor7_Validating accepts the password. A file without a password disables and
		/// clears the password box and enables Show Info. If the check throws, the path, the
		/// password and Show Info are all cleared.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog1.Multiselect = false;
			this.openFileDialog1.Filter = "All supported formats (*.p12,*.pfx,*.der,*.cer)|*.p12;*.pfx;*.der;*.cer|PKCS #12 (*.p12,*.pfx)|*.p12;*.pfx|PEM (*.cer,*.der)|*.cer;*.der|All files (*.*)|*.*";
			if(this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				String[] _filenames = this.openFileDialog1.FileNames;
				for(int i = 0; i<= _filenames.GetUpperBound(0);i++)
				{
					try
					{
						if(CertificateUtil.RequiresPassword(_filenames[i].ToString()) == true)
						{
							foreach (Relation _rel in _relations)
							{
								if(_rel.Param.GetType() == typeof(RootCertificateParameter))
								{
									_rel.Param.FromString(_filenames[i].ToString());
									_rel.Ctl.Text = _rel.Param.ToString();
								}
							}
							this.ultraTextEditorRootCertificatePassword.Enabled = true;
							this.btnShowCertInfo.Enabled = false;
						}
						else
						{
							_device.UserConfig.Parameters.RootCertificate.FromString(_filenames[i].ToString());
							this.ultraTextEditorRootCertificate.Text = _device.UserConfig.Parameters.RootCertificate.ToString();
							this.ultraTextEditorRootCertificatePassword.Enabled = false;
							this.ultraTextEditorRootCertificatePassword.Text = "";
							this.btnShowCertInfo.Enabled = true;
						}
					}
					catch
					{
						this.btnShowCertInfo.Enabled = false;
						this.ultraTextEditorRootCertificatePassword.Enabled = false;
						this.ultraTextEditorRootCertificatePassword.Text = "";
						this.ultraTextEditorRootCertificate.Text = "";
					}
				}
			}
		}

		/// <summary>
		/// Writes ON or OFF, the only string SetValueSettings treats as ticked being ON.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxServerCertificateValidation.Checked == true)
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
		/// Checks the typed password against the certificate at the path. A wrong password is
		/// cleared and Show Info disabled, and the same happens if the check throws, so here Show
		/// Info is enabled only after IsValidPassword returns true.
		/// </summary>
		private void ultraTextEditor7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(CertificateUtil.IsValidPassword(this.ultraTextEditorRootCertificate.Text,this.ultraTextEditorRootCertificatePassword.Text) == false)
				{
					this.ultraTextEditorRootCertificatePassword.Text = "";
					this.btnShowCertInfo.Enabled = false;
				}
				else
				{
					this.btnShowCertInfo.Enabled = true;
				}
			}
			catch
			{
				this.ultraTextEditorRootCertificatePassword.Text = "";
				this.btnShowCertInfo.Enabled = false;
			}
		}

		/// <summary>
		/// Shows the certificate using the path and password exactly as typed.
		/// </summary>
		private void btnShowCertInfo_Click(object sender, System.EventArgs e)
		{
			CertificateUtil.ShowCert(this.ultraTextEditorRootCertificate.Text,this.ultraTextEditorRootCertificatePassword.Text);
		}

		/// <summary>
		/// Certificate page reset. Checking the factory radio runs radioButton7_CheckedChanged,
		/// which disables the path fields and writes Factory Default; if that radio is already
		/// checked, no event is raised and nothing changes.
		/// </summary>
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			this.radioButtonfactoryDefaultCertificate.Checked = true;
		}

	}
}
