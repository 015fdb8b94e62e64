/*
 * Wizard page that edits the wireless security settings held in the shared Globals object and
 * chooses which page comes next. On Load it sets label texts from Globals and copies the stored
 * keys, names and passwords into the text boxes. On each Enter it records the page it came from,
 * rebuilds the combo lists from Globals' parallel arrays (display text, stored position value and
 * field name at the same index) and restores the stored selections. SetControl then shows only the
 * group box and optional rows that fit the chosen security type, moves those rows to close gaps,
 * and limits the association list to the types that fit. OnWizardNext writes the entries back into
 * Globals and returns the next page name, while OnWizardBack returns the page recorded on Enter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for Security.
	/// </summary>

	public class Security : Quabedor.WizardTemplate.InteriorWizardPage
	{
        // Variable Defintions:
        
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds only the subset of Globals.Association that SetControl allows for the current
        /// security type, so its SelectedIndex does not line up with the Globals arrays; the code
        /// maps a selection back by comparing its text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAssociation;
        /// <summary>
        /// Its list is either the full Globals.SecurityType array or, for a network type other than
        /// Infrastructure, only the None and WEP (static) entries; see Security_Enter.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSecurityType;
        private System.Windows.Forms.Label lblSecurityType;
        private System.Windows.Forms.Label lblAssociation;
        private System.Windows.Forms.TextBox txtSharedKey;
        private System.Windows.Forms.Label lblSharedKey;
        private System.Windows.Forms.TextBox txtTTLSServerName2;
        private System.Windows.Forms.Label lblTTLSServerName2;
        /// <summary>
        /// Shown only for PEAP, TTLS and TLS; when checked, OnWizardNext sends those types to the
        /// CACertificate page.
        /// </summary>
        private System.Windows.Forms.CheckBox chkValidate;
        private System.Windows.Forms.TextBox txtTTLSServerName1;
        private System.Windows.Forms.Label lblTTLSServerName1;
        private System.Windows.Forms.TextBox txtAnonymousName;
        private System.Windows.Forms.Label lblAnonymousName;
        private System.Windows.Forms.TextBox txtTTLSPassword;
        private System.Windows.Forms.Label lblTTLSPassword;
        private System.Windows.Forms.TextBox txtTTLSUserName;
        private System.Windows.Forms.Label lblTTLSUserName;
        /// <summary>
        /// Filled from Globals.InnerAuthentication on every Enter and placed inside gbxTTLS, so it
        /// is visible for PEAP and TTLS.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInnerAuth;
        private System.Windows.Forms.Label lblInnerAuth;
        private System.Windows.Forms.TextBox txtNetworkKey4;
        private System.Windows.Forms.Label lblNetworkKey4;
        private System.Windows.Forms.TextBox txtNetworkKey3;
        private System.Windows.Forms.Label lblNetworkKey3;
        private System.Windows.Forms.TextBox txtNetworkKey2;
        private System.Windows.Forms.Label lblNetworkKey2;
        private System.Windows.Forms.TextBox txtNetworkKey1;
        private System.Windows.Forms.Label lblNetworkKey1;
        private System.Windows.Forms.ComboBox cmbNetworkKeyIndex;
        private System.Windows.Forms.Label lblNetworkKeyIndex;
        /// <summary>
        /// Visible only when the security type is WEP (static).
        /// </summary>
        private System.Windows.Forms.GroupBox gbxNetworkKey;
        /// <summary>
        /// Shared by PEAP and TTLS; the anonymous name row in it is disabled for PEAP and enabled
        /// for TTLS.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxTTLS;
        private System.Windows.Forms.Label lblFastRoaming;
        /// <summary>
        /// Filled and shown only when Globals.FastRoaming is not null; SetControl moves it
        /// depending on which group box is visible.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFastRoaming;
        /// <summary>
        /// Shared by LEAP and EAP-FAST; OnWizardNext reads the user name and password from these
        /// boxes for both types.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxLEAP;
        private System.Windows.Forms.TextBox txtLEAPUserName;
        private System.Windows.Forms.Label lblLEAPUserName;
        private System.Windows.Forms.TextBox txtLEAPPassword;
        /// <summary>
        /// Shown for TLS; it holds a user name but no password, so OnWizardNext leaves
        /// Globals.WirelessPassword as it was for that type.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxTLS;
        private System.Windows.Forms.Label lblTLSServerName1;
        private System.Windows.Forms.TextBox txtTLSServerName1;
        private System.Windows.Forms.Label lblTLSServerName2;
        private System.Windows.Forms.TextBox txtTLSServerName2;
        /// <summary>
        /// Filled and shown only when Globals.MixedMode is not null, and enabled only while the
        /// selected association is WPA/TKIP or WPA2/AES.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMixedMode;
        private System.Windows.Forms.Label lblMixedMode;
		private System.Windows.Forms.Label lblTLSUserName;
		private System.Windows.Forms.TextBox txtTLSUserName;
        private System.Windows.Forms.Label lblLEAPPassword;
        
        /// <summary>
        /// Page name returned on Back; Security_Enter sets it from Globals.LastPage when arriving
        /// from any page other than the one this page last sent the user to.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Name of the page OnWizardNext last returned; Security_Enter compares Globals.LastPage
        /// with it to tell a forward arrival from a return.
        /// </summary>
        private string m_NextPage = "";
		
        //##################### Constructor #####################

		public Security()
		{
            // Builds and places all controls and wires the Load, Enter and both
            // SelectedIndexChanged handlers; the rest of the page depends on these controls
            // existing.
            InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the image list, so disposing the container releases it; base.Dispose
			// then runs the inherited cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer Generated Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Security));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmbAssociation = new System.Windows.Forms.ComboBox();
            this.cmbSecurityType = new System.Windows.Forms.ComboBox();
            this.lblSecurityType = new System.Windows.Forms.Label();
            this.lblAssociation = new System.Windows.Forms.Label();
            this.txtSharedKey = new System.Windows.Forms.TextBox();
            this.lblSharedKey = new System.Windows.Forms.Label();
            this.txtTTLSServerName2 = new System.Windows.Forms.TextBox();
            this.lblTTLSServerName2 = new System.Windows.Forms.Label();
            this.chkValidate = new System.Windows.Forms.CheckBox();
            this.txtTTLSServerName1 = new System.Windows.Forms.TextBox();
            this.lblTTLSServerName1 = new System.Windows.Forms.Label();
            this.txtAnonymousName = new System.Windows.Forms.TextBox();
            this.lblAnonymousName = new System.Windows.Forms.Label();
            this.txtTTLSPassword = new System.Windows.Forms.TextBox();
            this.lblTTLSPassword = new System.Windows.Forms.Label();
            this.txtTTLSUserName = new System.Windows.Forms.TextBox();
            this.lblTTLSUserName = new System.Windows.Forms.Label();
            this.cmbInnerAuth = new System.Windows.Forms.ComboBox();
            this.lblInnerAuth = new System.Windows.Forms.Label();
            this.txtNetworkKey4 = new System.Windows.Forms.TextBox();
            this.lblNetworkKey4 = new System.Windows.Forms.Label();
            this.txtNetworkKey3 = new System.Windows.Forms.TextBox();
            this.lblNetworkKey3 = new System.Windows.Forms.Label();
            this.txtNetworkKey2 = new System.Windows.Forms.TextBox();
            this.lblNetworkKey2 = new System.Windows.Forms.Label();
            this.txtNetworkKey1 = new System.Windows.Forms.TextBox();
            this.lblNetworkKey1 = new System.Windows.Forms.Label();
            this.cmbNetworkKeyIndex = new System.Windows.Forms.ComboBox();
            this.lblNetworkKeyIndex = new System.Windows.Forms.Label();
            this.gbxNetworkKey = new System.Windows.Forms.GroupBox();
            this.gbxTTLS = new System.Windows.Forms.GroupBox();
            this.lblFastRoaming = new System.Windows.Forms.Label();
            this.cmbFastRoaming = new System.Windows.Forms.ComboBox();
            this.gbxLEAP = new System.Windows.Forms.GroupBox();
            this.txtLEAPPassword = new System.Windows.Forms.TextBox();
            this.lblLEAPPassword = new System.Windows.Forms.Label();
            this.txtLEAPUserName = new System.Windows.Forms.TextBox();
            this.lblLEAPUserName = new System.Windows.Forms.Label();
            this.gbxTLS = new System.Windows.Forms.GroupBox();
            this.txtTLSServerName2 = new System.Windows.Forms.TextBox();
            this.lblTLSServerName1 = new System.Windows.Forms.Label();
            this.txtTLSServerName1 = new System.Windows.Forms.TextBox();
            this.lblTLSServerName2 = new System.Windows.Forms.Label();
            this.cmbMixedMode = new System.Windows.Forms.ComboBox();
            this.lblMixedMode = new System.Windows.Forms.Label();
            this.lblTLSUserName = new System.Windows.Forms.Label();
            this.txtTLSUserName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.gbxNetworkKey.SuspendLayout();
            this.gbxTTLS.SuspendLayout();
            this.gbxLEAP.SuspendLayout();
            this.gbxTLS.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Set Wireless Security";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Set the wireless security that you want to use.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(572, 52);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            // 
            // cmbAssociation
            // 
            this.cmbAssociation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssociation.FormattingEnabled = true;
            this.cmbAssociation.Location = new System.Drawing.Point(263, 83);
            this.cmbAssociation.Name = "cmbAssociation";
            this.cmbAssociation.Size = new System.Drawing.Size(180, 21);
            this.cmbAssociation.TabIndex = 25;
            this.cmbAssociation.SelectedIndexChanged += new System.EventHandler(this.cmbAssociation_SelectedIndexChanged);
            // 
            // cmbSecurityType
            // 
            this.cmbSecurityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurityType.Location = new System.Drawing.Point(263, 59);
            this.cmbSecurityType.Name = "cmbSecurityType";
            this.cmbSecurityType.Size = new System.Drawing.Size(180, 21);
            this.cmbSecurityType.TabIndex = 24;
            this.cmbSecurityType.SelectedIndexChanged += new System.EventHandler(this.cmbSecurityType_SelectedIndexChanged);
            // 
            // lblSecurityType
            // 
            this.lblSecurityType.Location = new System.Drawing.Point(100, 64);
            this.lblSecurityType.Name = "lblSecurityType";
            this.lblSecurityType.Size = new System.Drawing.Size(154, 18);
            this.lblSecurityType.TabIndex = 26;
            this.lblSecurityType.Text = "Security Type";
            // 
            // lblAssociation
            // 
            this.lblAssociation.Location = new System.Drawing.Point(100, 86);
            this.lblAssociation.Name = "lblAssociation";
            this.lblAssociation.Size = new System.Drawing.Size(140, 18);
            this.lblAssociation.TabIndex = 27;
            this.lblAssociation.Text = "Association";
            // 
            // txtSharedKey
            // 
            this.txtSharedKey.Location = new System.Drawing.Point(263, 107);
            this.txtSharedKey.Name = "txtSharedKey";
            this.txtSharedKey.PasswordChar = '*';
            this.txtSharedKey.Size = new System.Drawing.Size(180, 20);
            this.txtSharedKey.TabIndex = 28;
            // 
            // lblSharedKey
            // 
            this.lblSharedKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSharedKey.Location = new System.Drawing.Point(100, 111);
            this.lblSharedKey.Name = "lblSharedKey";
            this.lblSharedKey.Size = new System.Drawing.Size(105, 15);
            this.lblSharedKey.TabIndex = 29;
            this.lblSharedKey.Text = "Pre-Shared Key";
            // 
            // txtTTLSServerName2
            // 
            this.txtTTLSServerName2.Location = new System.Drawing.Point(177, 127);
            this.txtTTLSServerName2.Name = "txtTTLSServerName2";
            this.txtTTLSServerName2.Size = new System.Drawing.Size(180, 20);
            this.txtTTLSServerName2.TabIndex = 45;
            // 
            // lblTTLSServerName2
            // 
            this.lblTTLSServerName2.Location = new System.Drawing.Point(14, 132);
            this.lblTTLSServerName2.Name = "lblTTLSServerName2";
            this.lblTTLSServerName2.Size = new System.Drawing.Size(154, 16);
            this.lblTTLSServerName2.TabIndex = 52;
            this.lblTTLSServerName2.Text = "Server Common Name 2";
            // 
            // chkValidate
            // 
            this.chkValidate.Location = new System.Drawing.Point(103, 303);
            this.chkValidate.Name = "chkValidate";
            this.chkValidate.Size = new System.Drawing.Size(248, 20);
            this.chkValidate.TabIndex = 46;
            this.chkValidate.Text = "Validate Certificate";
            // 
            // txtTTLSServerName1
            // 
            this.txtTTLSServerName1.Location = new System.Drawing.Point(177, 104);
            this.txtTTLSServerName1.Name = "txtTTLSServerName1";
            this.txtTTLSServerName1.Size = new System.Drawing.Size(180, 20);
            this.txtTTLSServerName1.TabIndex = 44;
            // 
            // lblTTLSServerName1
            // 
            this.lblTTLSServerName1.Location = new System.Drawing.Point(14, 108);
            this.lblTTLSServerName1.Name = "lblTTLSServerName1";
            this.lblTTLSServerName1.Size = new System.Drawing.Size(154, 16);
            this.lblTTLSServerName1.TabIndex = 51;
            this.lblTTLSServerName1.Text = "Server Common Name 1";
            // 
            // txtAnonymousName
            // 
            this.txtAnonymousName.Location = new System.Drawing.Point(177, 81);
            this.txtAnonymousName.Name = "txtAnonymousName";
            this.txtAnonymousName.Size = new System.Drawing.Size(180, 20);
            this.txtAnonymousName.TabIndex = 43;
            // 
            // lblAnonymousName
            // 
            this.lblAnonymousName.Location = new System.Drawing.Point(14, 85);
            this.lblAnonymousName.Name = "lblAnonymousName";
            this.lblAnonymousName.Size = new System.Drawing.Size(102, 20);
            this.lblAnonymousName.TabIndex = 50;
            this.lblAnonymousName.Text = "Anonymous Name";
            // 
            // txtTTLSPassword
            // 
            this.txtTTLSPassword.Location = new System.Drawing.Point(177, 34);
            this.txtTTLSPassword.Name = "txtTTLSPassword";
            this.txtTTLSPassword.PasswordChar = '*';
            this.txtTTLSPassword.Size = new System.Drawing.Size(180, 20);
            this.txtTTLSPassword.TabIndex = 41;
            // 
            // lblTTLSPassword
            // 
            this.lblTTLSPassword.Location = new System.Drawing.Point(14, 38);
            this.lblTTLSPassword.Name = "lblTTLSPassword";
            this.lblTTLSPassword.Size = new System.Drawing.Size(104, 16);
            this.lblTTLSPassword.TabIndex = 49;
            this.lblTTLSPassword.Text = "Password";
            // 
            // txtTTLSUserName
            // 
            this.txtTTLSUserName.Location = new System.Drawing.Point(177, 11);
            this.txtTTLSUserName.Name = "txtTTLSUserName";
            this.txtTTLSUserName.Size = new System.Drawing.Size(180, 20);
            this.txtTTLSUserName.TabIndex = 40;
            // 
            // lblTTLSUserName
            // 
            this.lblTTLSUserName.Location = new System.Drawing.Point(14, 17);
            this.lblTTLSUserName.Name = "lblTTLSUserName";
            this.lblTTLSUserName.Size = new System.Drawing.Size(104, 18);
            this.lblTTLSUserName.TabIndex = 48;
            this.lblTTLSUserName.Text = "User Name";
            // 
            // cmbInnerAuth
            // 
            this.cmbInnerAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInnerAuth.Location = new System.Drawing.Point(177, 57);
            this.cmbInnerAuth.Name = "cmbInnerAuth";
            this.cmbInnerAuth.Size = new System.Drawing.Size(180, 21);
            this.cmbInnerAuth.TabIndex = 42;
            // 
            // lblInnerAuth
            // 
            this.lblInnerAuth.Location = new System.Drawing.Point(14, 62);
            this.lblInnerAuth.Name = "lblInnerAuth";
            this.lblInnerAuth.Size = new System.Drawing.Size(125, 16);
            this.lblInnerAuth.TabIndex = 47;
            this.lblInnerAuth.Text = "Inner Authentication";
            // 
            // txtNetworkKey4
            // 
            this.txtNetworkKey4.Location = new System.Drawing.Point(177, 121);
            this.txtNetworkKey4.Name = "txtNetworkKey4";
            this.txtNetworkKey4.PasswordChar = '*';
            this.txtNetworkKey4.Size = new System.Drawing.Size(180, 20);
            this.txtNetworkKey4.TabIndex = 56;
            // 
            // lblNetworkKey4
            // 
            this.lblNetworkKey4.Location = new System.Drawing.Point(14, 125);
            this.lblNetworkKey4.Name = "lblNetworkKey4";
            this.lblNetworkKey4.Size = new System.Drawing.Size(140, 16);
            this.lblNetworkKey4.TabIndex = 62;
            this.lblNetworkKey4.Text = "Network Key 4";
            // 
            // txtNetworkKey3
            // 
            this.txtNetworkKey3.Location = new System.Drawing.Point(177, 95);
            this.txtNetworkKey3.Name = "txtNetworkKey3";
            this.txtNetworkKey3.PasswordChar = '*';
            this.txtNetworkKey3.Size = new System.Drawing.Size(180, 20);
            this.txtNetworkKey3.TabIndex = 55;
            // 
            // lblNetworkKey3
            // 
            this.lblNetworkKey3.Location = new System.Drawing.Point(14, 99);
            this.lblNetworkKey3.Name = "lblNetworkKey3";
            this.lblNetworkKey3.Size = new System.Drawing.Size(140, 16);
            this.lblNetworkKey3.TabIndex = 61;
            this.lblNetworkKey3.Text = "Network Key 3";
            // 
            // txtNetworkKey2
            // 
            this.txtNetworkKey2.Location = new System.Drawing.Point(177, 71);
            this.txtNetworkKey2.Name = "txtNetworkKey2";
            this.txtNetworkKey2.PasswordChar = '*';
            this.txtNetworkKey2.Size = new System.Drawing.Size(180, 20);
            this.txtNetworkKey2.TabIndex = 54;
            // 
            // lblNetworkKey2
            // 
            this.lblNetworkKey2.Location = new System.Drawing.Point(14, 74);
            this.lblNetworkKey2.Name = "lblNetworkKey2";
            this.lblNetworkKey2.Size = new System.Drawing.Size(140, 16);
            this.lblNetworkKey2.TabIndex = 60;
            this.lblNetworkKey2.Text = "Network Key 2";
            // 
            // txtNetworkKey1
            // 
            this.txtNetworkKey1.AcceptsReturn = true;
            this.txtNetworkKey1.Location = new System.Drawing.Point(177, 44);
            this.txtNetworkKey1.Name = "txtNetworkKey1";
            this.txtNetworkKey1.PasswordChar = '*';
            this.txtNetworkKey1.Size = new System.Drawing.Size(180, 20);
            this.txtNetworkKey1.TabIndex = 53;
            // 
            // lblNetworkKey1
            // 
            this.lblNetworkKey1.Location = new System.Drawing.Point(14, 50);
            this.lblNetworkKey1.Name = "lblNetworkKey1";
            this.lblNetworkKey1.Size = new System.Drawing.Size(140, 18);
            this.lblNetworkKey1.TabIndex = 59;
            this.lblNetworkKey1.Text = "Network Key 1";
            // 
            // cmbNetworkKeyIndex
            // 
            this.cmbNetworkKeyIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNetworkKeyIndex.Location = new System.Drawing.Point(177, 19);
            this.cmbNetworkKeyIndex.Name = "cmbNetworkKeyIndex";
            this.cmbNetworkKeyIndex.Size = new System.Drawing.Size(140, 21);
            this.cmbNetworkKeyIndex.TabIndex = 57;
            // 
            // lblNetworkKeyIndex
            // 
            this.lblNetworkKeyIndex.Location = new System.Drawing.Point(14, 24);
            this.lblNetworkKeyIndex.Name = "lblNetworkKeyIndex";
            this.lblNetworkKeyIndex.Size = new System.Drawing.Size(140, 18);
            this.lblNetworkKeyIndex.TabIndex = 58;
            this.lblNetworkKeyIndex.Text = "Network Key Index";
            // 
            // gbxNetworkKey
            // 
            this.gbxNetworkKey.Controls.Add(this.lblNetworkKeyIndex);
            this.gbxNetworkKey.Controls.Add(this.txtNetworkKey4);
            this.gbxNetworkKey.Controls.Add(this.cmbNetworkKeyIndex);
            this.gbxNetworkKey.Controls.Add(this.lblNetworkKey4);
            this.gbxNetworkKey.Controls.Add(this.lblNetworkKey1);
            this.gbxNetworkKey.Controls.Add(this.txtNetworkKey3);
            this.gbxNetworkKey.Controls.Add(this.txtNetworkKey1);
            this.gbxNetworkKey.Controls.Add(this.lblNetworkKey3);
            this.gbxNetworkKey.Controls.Add(this.lblNetworkKey2);
            this.gbxNetworkKey.Controls.Add(this.txtNetworkKey2);
            this.gbxNetworkKey.Location = new System.Drawing.Point(86, 108);
            this.gbxNetworkKey.Name = "gbxNetworkKey";
            this.gbxNetworkKey.Size = new System.Drawing.Size(377, 159);
            this.gbxNetworkKey.TabIndex = 63;
            this.gbxNetworkKey.TabStop = false;
            // 
            // gbxTTLS
            // 
            this.gbxTTLS.Controls.Add(this.lblTTLSUserName);
            this.gbxTTLS.Controls.Add(this.txtTTLSUserName);
            this.gbxTTLS.Controls.Add(this.txtTTLSServerName2);
            this.gbxTTLS.Controls.Add(this.lblTTLSPassword);
            this.gbxTTLS.Controls.Add(this.lblTTLSServerName2);
            this.gbxTTLS.Controls.Add(this.txtTTLSPassword);
            this.gbxTTLS.Controls.Add(this.lblInnerAuth);
            this.gbxTTLS.Controls.Add(this.txtTTLSServerName1);
            this.gbxTTLS.Controls.Add(this.cmbInnerAuth);
            this.gbxTTLS.Controls.Add(this.lblTTLSServerName1);
            this.gbxTTLS.Controls.Add(this.lblAnonymousName);
            this.gbxTTLS.Controls.Add(this.txtAnonymousName);
            this.gbxTTLS.Location = new System.Drawing.Point(86, 104);
            this.gbxTTLS.Name = "gbxTTLS";
            this.gbxTTLS.Size = new System.Drawing.Size(377, 152);
            this.gbxTTLS.TabIndex = 64;
            this.gbxTTLS.TabStop = false;
            // 
            // lblFastRoaming
            // 
            this.lblFastRoaming.Location = new System.Drawing.Point(100, 261);
            this.lblFastRoaming.Name = "lblFastRoaming";
            this.lblFastRoaming.Size = new System.Drawing.Size(154, 18);
            this.lblFastRoaming.TabIndex = 65;
            this.lblFastRoaming.Text = "Fast Roaming (CCKM)";
            this.lblFastRoaming.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFastRoaming
            // 
            this.cmbFastRoaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFastRoaming.Location = new System.Drawing.Point(263, 258);
            this.cmbFastRoaming.Name = "cmbFastRoaming";
            this.cmbFastRoaming.Size = new System.Drawing.Size(180, 21);
            this.cmbFastRoaming.TabIndex = 66;
            // 
            // gbxLEAP
            // 
            this.gbxLEAP.Controls.Add(this.txtLEAPPassword);
            this.gbxLEAP.Controls.Add(this.lblLEAPPassword);
            this.gbxLEAP.Controls.Add(this.txtLEAPUserName);
            this.gbxLEAP.Controls.Add(this.lblLEAPUserName);
            this.gbxLEAP.Location = new System.Drawing.Point(86, 107);
            this.gbxLEAP.Name = "gbxLEAP";
            this.gbxLEAP.Size = new System.Drawing.Size(377, 76);
            this.gbxLEAP.TabIndex = 67;
            this.gbxLEAP.TabStop = false;
            // 
            // txtLEAPPassword
            // 
            this.txtLEAPPassword.Location = new System.Drawing.Point(177, 43);
            this.txtLEAPPassword.Name = "txtLEAPPassword";
            this.txtLEAPPassword.PasswordChar = '*';
            this.txtLEAPPassword.Size = new System.Drawing.Size(180, 20);
            this.txtLEAPPassword.TabIndex = 63;
            // 
            // lblLEAPPassword
            // 
            this.lblLEAPPassword.Location = new System.Drawing.Point(14, 48);
            this.lblLEAPPassword.Name = "lblLEAPPassword";
            this.lblLEAPPassword.Size = new System.Drawing.Size(104, 16);
            this.lblLEAPPassword.TabIndex = 62;
            this.lblLEAPPassword.Text = "User Password";
            // 
            // txtLEAPUserName
            // 
            this.txtLEAPUserName.Location = new System.Drawing.Point(177, 16);
            this.txtLEAPUserName.Name = "txtLEAPUserName";
            this.txtLEAPUserName.Size = new System.Drawing.Size(180, 20);
            this.txtLEAPUserName.TabIndex = 61;
            // 
            // lblLEAPUserName
            // 
            this.lblLEAPUserName.Location = new System.Drawing.Point(14, 21);
            this.lblLEAPUserName.Name = "lblLEAPUserName";
            this.lblLEAPUserName.Size = new System.Drawing.Size(104, 16);
            this.lblLEAPUserName.TabIndex = 60;
            this.lblLEAPUserName.Text = "User Name";
            // 
            // gbxTLS
            // 
            this.gbxTLS.Controls.Add(this.lblTLSUserName);
            this.gbxTLS.Controls.Add(this.txtTLSUserName);
            this.gbxTLS.Controls.Add(this.txtTLSServerName2);
            this.gbxTLS.Controls.Add(this.lblTLSServerName1);
            this.gbxTLS.Controls.Add(this.txtTLSServerName1);
            this.gbxTLS.Controls.Add(this.lblTLSServerName2);
            this.gbxTLS.Location = new System.Drawing.Point(86, 107);
            this.gbxTLS.Name = "gbxTLS";
            this.gbxTLS.Size = new System.Drawing.Size(377, 102);
            this.gbxTLS.TabIndex = 68;
            this.gbxTLS.TabStop = false;
            // 
            // txtTLSServerName2
            // 
            this.txtTLSServerName2.Location = new System.Drawing.Point(177, 70);
            this.txtTLSServerName2.Name = "txtTLSServerName2";
            this.txtTLSServerName2.Size = new System.Drawing.Size(180, 20);
            this.txtTLSServerName2.TabIndex = 63;
            // 
            // lblTLSServerName1
            // 
            this.lblTLSServerName1.Location = new System.Drawing.Point(14, 48);
            this.lblTLSServerName1.Name = "lblTLSServerName1";
            this.lblTLSServerName1.Size = new System.Drawing.Size(154, 19);
            this.lblTLSServerName1.TabIndex = 60;
            this.lblTLSServerName1.Text = "Server Common Name 1";
            // 
            // txtTLSServerName1
            // 
            this.txtTLSServerName1.Location = new System.Drawing.Point(177, 44);
            this.txtTLSServerName1.Name = "txtTLSServerName1";
            this.txtTLSServerName1.Size = new System.Drawing.Size(180, 20);
            this.txtTLSServerName1.TabIndex = 61;
            // 
            // lblTLSServerName2
            // 
            this.lblTLSServerName2.Location = new System.Drawing.Point(14, 73);
            this.lblTLSServerName2.Name = "lblTLSServerName2";
            this.lblTLSServerName2.Size = new System.Drawing.Size(154, 21);
            this.lblTLSServerName2.TabIndex = 62;
            this.lblTLSServerName2.Text = "Server Common Name 2";
            // 
            // cmbMixedMode
            // 
            this.cmbMixedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMixedMode.Location = new System.Drawing.Point(263, 282);
            this.cmbMixedMode.Name = "cmbMixedMode";
            this.cmbMixedMode.Size = new System.Drawing.Size(180, 21);
            this.cmbMixedMode.TabIndex = 70;
            // 
            // lblMixedMode
            // 
            this.lblMixedMode.Location = new System.Drawing.Point(100, 282);
            this.lblMixedMode.Name = "lblMixedMode";
            this.lblMixedMode.Size = new System.Drawing.Size(154, 18);
            this.lblMixedMode.TabIndex = 69;
            this.lblMixedMode.Text = "Mixed Mode (Group=TKIP)";
            this.lblMixedMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTLSUserName
            // 
            this.lblTLSUserName.Location = new System.Drawing.Point(15, 16);
            this.lblTLSUserName.Name = "lblTLSUserName";
            this.lblTLSUserName.Size = new System.Drawing.Size(154, 25);
            this.lblTLSUserName.TabIndex = 64;
            this.lblTLSUserName.Text = "User Name";
            this.lblTLSUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTLSUserName
            // 
            this.txtTLSUserName.Location = new System.Drawing.Point(177, 18);
            this.txtTLSUserName.Name = "txtTLSUserName";
            this.txtTLSUserName.Size = new System.Drawing.Size(180, 20);
            this.txtTLSUserName.TabIndex = 65;
            // 
            // Security
            // 
            this.Controls.Add(this.cmbMixedMode);
            this.Controls.Add(this.lblMixedMode);
            this.Controls.Add(this.gbxTLS);
            this.Controls.Add(this.gbxLEAP);
            this.Controls.Add(this.cmbFastRoaming);
            this.Controls.Add(this.gbxNetworkKey);
            this.Controls.Add(this.gbxTTLS);
            this.Controls.Add(this.txtSharedKey);
            this.Controls.Add(this.lblSharedKey);
            this.Controls.Add(this.cmbAssociation);
            this.Controls.Add(this.cmbSecurityType);
            this.Controls.Add(this.lblSecurityType);
            this.Controls.Add(this.lblAssociation);
            this.Controls.Add(this.chkValidate);
            this.Controls.Add(this.lblFastRoaming);
            this.Name = "Security";
            this.Size = new System.Drawing.Size(576, 327);
            this.Load += new System.EventHandler(this.Security_Load);
            this.Enter += new System.EventHandler(this.Security_Enter);
            this.Controls.SetChildIndex(this.lblFastRoaming, 0);
            this.Controls.SetChildIndex(this.chkValidate, 0);
            this.Controls.SetChildIndex(this.lblAssociation, 0);
            this.Controls.SetChildIndex(this.lblSecurityType, 0);
            this.Controls.SetChildIndex(this.cmbSecurityType, 0);
            this.Controls.SetChildIndex(this.cmbAssociation, 0);
            this.Controls.SetChildIndex(this.lblSharedKey, 0);
            this.Controls.SetChildIndex(this.txtSharedKey, 0);
            this.Controls.SetChildIndex(this.gbxTTLS, 0);
            this.Controls.SetChildIndex(this.gbxNetworkKey, 0);
            this.Controls.SetChildIndex(this.cmbFastRoaming, 0);
            this.Controls.SetChildIndex(this.gbxLEAP, 0);
            this.Controls.SetChildIndex(this.gbxTLS, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.lblMixedMode, 0);
            this.Controls.SetChildIndex(this.cmbMixedMode, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.gbxNetworkKey.ResumeLayout(false);
            this.gbxNetworkKey.PerformLayout();
            this.gbxTTLS.ResumeLayout(false);
            this.gbxTTLS.PerformLayout();
            this.gbxLEAP.ResumeLayout(false);
            this.gbxLEAP.PerformLayout();
            this.gbxTLS.ResumeLayout(false);
            this.gbxTLS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Called on Next. It writes every field of the page into Globals, hidden ones included, so
        /// entries made under another security type are kept. It then returns the next page name
        /// chosen from the security type's field name.
        /// </summary>
        protected override string OnWizardNext()
        {
            // Collect last page
            Globals.LastPage = this.Name;

            // Collect Wireless Security Type
            Globals.WirelessSecurityType = Globals.SecurityTypePositions[cmbSecurityType.SelectedIndex];

            // Collect Wireless Association Type
            int iAssocIndex = 0;
            // The association combo holds a filtered list, so the loop finds its display text in
            // the full Globals.Association array. Example: if the filtered list holds the full
            // entries at indexes 2 and 3 and the user picks the second, SelectedIndex is 1 but
            // iAssocIndex becomes 3. When nothing matches, iAssocIndex stays 0.
            for (int iPos = 0; iPos < Globals.Association.Length; iPos++)
            {
                if (Globals.Association[iPos] == cmbAssociation.Text)
                {
                    iAssocIndex = iPos;
                    break;
                }
            }
            // The stored value comes from the parallel AssociationPositions array at the same full
            // index.
            Globals.WirelessAssociation = Globals.AssociationPositions[iAssocIndex];

            //Collect network key index
            Globals.WirelessNetworkkeyIndex = Globals.NetworkkeyIndexPositions[cmbNetworkKeyIndex.SelectedIndex];

            // All four WEP keys and the pre-shared key are copied whatever security type is
            // selected.
            Globals.NetworkKey1 = txtNetworkKey1.Text;
            Globals.NetworkKey2 = txtNetworkKey2.Text;
            Globals.NetworkKey3 = txtNetworkKey3.Text;
            Globals.NetworkKey4 = txtNetworkKey4.Text;
            Globals.PresharedKey = txtSharedKey.Text;

            // These combos are filled only when their lists exist, so they are read only under the
            // same condition and only when they have a selection.
            if (Globals.FastRoaming != null && Globals.FastRoamingPositions != null && cmbFastRoaming.SelectedIndex >= 0)
            {
                Globals.WirelessFastRoaming = Globals.FastRoamingPositions[cmbFastRoaming.SelectedIndex];
            }

			if (Globals.MixedMode != null && Globals.MixedModePositions != null && cmbMixedMode.SelectedIndex >= 0)
			{
				Globals.WirelessMixedMode = Globals.MixedModePositions[cmbMixedMode.SelectedIndex];
			}

            // Security_Enter sets this combo from Array.IndexOf, which gives -1 for a stored value
            // not in the list and leaves no selection; this guard then keeps the previous Globals
            // value.
            if (cmbInnerAuth.SelectedIndex >= 0)
            {
                Globals.WirelessInnerAuthentication = Globals.InnerAuthenticationPositions[cmbInnerAuth.SelectedIndex];
            }
            Globals.AnonymousName = txtAnonymousName.Text;
            // Copied for every type, although only PEAP, TTLS and TLS use it below to choose the
            // route.
            Globals.ValidateCertificate = chkValidate.Checked;

            // Routing compares the field name at the selected index, not the display text shown in
            // the combo.
            String securityType = Globals.SecurityTypeFieldNames[cmbSecurityType.SelectedIndex];
            // These three types go straight to the Download page.
            if (securityType == "None" || securityType == "WEP (static)" || securityType == "Pre-Shared Key")
            {
                m_NextPage = "Download";
            }
            else if (securityType == "LEAP")
            {
                // Collect LEAP Username
                Globals.WirelessUsername = txtLEAPUserName.Text;

                // Collect LEAP Password
                Globals.WirelessPassword = txtLEAPPassword.Text;
                // LEAP needs only the user name and password just copied, then also goes to
                // Download.
                m_NextPage = "Download";
            }
            else if (securityType == "PEAP" || securityType == "TTLS")
            {
                // PEAP and TTLS share the gbxTTLS boxes, so both read the user name, password and
                // server names from there; the anonymous name was already copied above for all
                // types.
                Globals.WirelessUsername = txtTTLSUserName.Text;
                Globals.WirelessPassword = txtTTLSPassword.Text;
                Globals.ServerCommonName1 = txtTTLSServerName1.Text;
                Globals.ServerCommonName2 = txtTTLSServerName2.Text;
                // With Validate Certificate checked the wizard visits CACertificate next;
                // unchecked, it goes to Download.
                if (chkValidate.Checked)
                {
                    m_NextPage = "CACertificate";
                }
                else
                {
                    m_NextPage = "Download";
                }
            }
            else if (securityType == "EAP-FAST")
            {
                // EAP-FAST reuses the LEAP group box, which SetControl shows for it, so its
                // credentials come from the LEAP text boxes; its route is the PAC page.
                Globals.WirelessUsername = txtLEAPUserName.Text;
                Globals.WirelessPassword = txtLEAPPassword.Text;
                m_NextPage = "PAC";
            }
            else if (securityType == "TLS")
            {
                // TLS has no password box, so only the user name and server names are written for
                // it.
                Globals.WirelessUsername = txtTLSUserName.Text;
                Globals.ServerCommonName1 = txtTLSServerName1.Text;
                Globals.ServerCommonName2 = txtTLSServerName2.Text;
                if (chkValidate.Checked)
                {
                    m_NextPage = "CACertificate";
                }
                else
                {
                    // Unchecked validation still leads to ClientCertificate for TLS, unlike PEAP
                    // and TTLS, which go to Download.
                    m_NextPage = "ClientCertificate";
                }
            }
            // If the field name matched none of the branches, m_NextPage keeps the value from the
            // previous call, which starts as the empty string.
            return m_NextPage;
        }

        protected override string OnWizardBack()
        {
            // Returns the page recorded in Security_Enter; it is empty until the page has been
            // entered from another page.
            return m_LastPage;
        }

        /// <summary>
        /// Runs when the control first loads, unlike Security_Enter, which runs on every visit. It
        /// sets label texts and copies the stored values into the text boxes once.
        /// </summary>
        private void Security_Load(object sender, EventArgs e)
        {
            // Title and subtitle come from the shared string table by key and replace the designer
            // texts.
            m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_Security");
            m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_SetSecurity");

            // Set control strings
            lblSecurityType.Text = Globals.SecurityTypeString;
            lblAssociation.Text = Globals.AssociationString;
            lblNetworkKeyIndex.Text = Globals.NetworkkeyIndexString;
            lblNetworkKey1.Text = Globals.NetworkKey1String;
            lblNetworkKey2.Text = Globals.NetworkKey2String;
            lblNetworkKey3.Text = Globals.NetworkKey3String;
            lblNetworkKey4.Text = Globals.NetworkKey4String;
            lblSharedKey.Text = Globals.PresharedKeyString;
            lblLEAPUserName.Text = Globals.UsernameString;
            lblLEAPPassword.Text = Globals.PasswordString;
            // Without their lists the optional rows keep their designer text; SetControl hides
            // them in that case for every security type.
            if (Globals.FastRoaming != null)
            {
                lblFastRoaming.Text = Globals.FastRoamingString;
            }
			if (Globals.MixedMode != null)
			{
				lblMixedMode.Text = Globals.MixedModeString;
			}
            chkValidate.Text = Globals.ValidateCertificateString;
            lblTTLSUserName.Text = Globals.UsernameString;
            lblTTLSPassword.Text = Globals.PasswordString;
            lblInnerAuth.Text = Globals.InnerAuthenticationString;
            lblAnonymousName.Text = Globals.AnonymousNameString;
            lblTTLSServerName1.Text = Globals.ServerCommonName1String;
            lblTTLSServerName2.Text = Globals.ServerCommonName2String;
            lblTLSServerName1.Text = Globals.ServerCommonName1String;
            lblTLSServerName2.Text = Globals.ServerCommonName2String;
            lblTLSUserName.Text = Globals.UsernameString;

            // Loads existing values from XML
            txtNetworkKey1.Text = Globals.NetworkKey1;
            txtNetworkKey2.Text = Globals.NetworkKey2;
            txtNetworkKey3.Text = Globals.NetworkKey3;
            txtNetworkKey4.Text = Globals.NetworkKey4;
            txtSharedKey.Text = Globals.PresharedKey;
            // One stored user name and password fill the LEAP, TTLS and TLS boxes alike.
            // OnWizardNext writes back only from the boxes of the chosen type, so edits made in
            // the other boxes are dropped.
            txtLEAPUserName.Text = Globals.WirelessUsername;
            txtLEAPPassword.Text = Globals.WirelessPassword;
            txtTTLSUserName.Text = Globals.WirelessUsername;
            txtTTLSPassword.Text = Globals.WirelessPassword;
            txtAnonymousName.Text = Globals.AnonymousName;
            txtTTLSServerName1.Text = Globals.ServerCommonName1;
            txtTTLSServerName2.Text = Globals.ServerCommonName2;
            chkValidate.Checked = Globals.ValidateCertificate;
            txtTLSServerName1.Text = Globals.ServerCommonName1;
            txtTLSServerName2.Text = Globals.ServerCommonName2;
            txtTLSUserName.Text = Globals.WirelessUsername;

            // Hide Common Name(s) for new wifi module
            if (Globals.isNewWifiModule)
            {
                // For the new wifi module the four server common name rows are hidden in both
                // group boxes. OnWizardNext still copies their text, which is the stored value
                // loaded just above.
                lblTTLSServerName1.Visible = false;
                lblTTLSServerName2.Visible = false;
                lblTLSServerName1.Visible = false;
                lblTLSServerName2.Visible = false;
                txtTTLSServerName1.Visible = false;
                txtTTLSServerName2.Visible = false;
                txtTLSServerName1.Visible = false;
                txtTLSServerName2.Visible = false;
            }
        }

        /// <summary>
        /// Runs on every entry into the page. It first tracks the previous page, then rebuilds each
        /// combo list and selection from Globals, lays out the controls and enables the wizard
        /// buttons.
        /// </summary>
        private void Security_Enter(object sender, EventArgs e)
        {
            // Record last page
            if (this.Name != Globals.LastPage)
            {
                // An arrival from a page other than m_NextPage counts as a forward arrival, and
                // that page is remembered for Back. An arrival from m_NextPage counts as a return,
                // so Globals.LastPage is set back to this page's own predecessor. Example: forward
                // from page A stores A; after Next to Download, a return with Globals.LastPage
                // reading Download sets it back to A.
                if (Globals.LastPage != m_NextPage)
                {
                    m_LastPage = Globals.LastPage;
                }
                else
                {
                    Globals.LastPage = m_LastPage;
                }
            }
            // These locals are reused for each combo below; securityString ends up holding the
            // field name passed to SetControl.
            string securityTypeSelection = "";
            int selectedIndex = 0;
            string securityString = "";


            // Populate combo boxs with previous selections from XML
            cmbSecurityType.Items.Clear();

            // Restore Network Type
            securityTypeSelection = Globals.WirelessNetworkType;
            // The stored network type value is mapped to its field name through the parallel
            // Positions and FieldNames arrays, which share indexes.
            selectedIndex = Array.IndexOf(Globals.NetworkTypePositions, securityTypeSelection);
            securityString = Globals.NetworkTypeFieldNames[selectedIndex];

            // An Infrastructure network gets the full security type list; any other network type
            // gets only None and WEP (static).
            if (securityString == "Infrastructure")
            {
                cmbSecurityType.Items.AddRange(Globals.SecurityType);

                // Restore Security Type
                securityTypeSelection = Globals.WirelessSecurityType;
                selectedIndex = Array.IndexOf(Globals.SecurityTypePositions, securityTypeSelection);
                // Setting SelectedIndex on the emptied combo raises SelectedIndexChanged, so
                // cmbSecurityType_SelectedIndexChanged runs SetControl once here. The call at the
                // end of this method runs it again after the other combos are filled.
                cmbSecurityType.SelectedIndex = selectedIndex;
                securityString = Globals.SecurityTypeFieldNames[selectedIndex];
            }
            else
            {
                // The list keeps only entries whose field name is None or WEP (static), in the
                // order they appear in the Globals arrays.
                for (int i = 0; i < Globals.SecurityTypeFieldNames.Length; i++)
                {
                    if (Globals.SecurityTypeFieldNames[i] == "None" || Globals.SecurityTypeFieldNames[i] == "WEP (static)")
                    {
                        cmbSecurityType.Items.Add(Globals.SecurityType[i]);
                    }
                }

                // Restore Security Type
                securityTypeSelection = Globals.WirelessSecurityType;
                selectedIndex = Array.IndexOf(Globals.SecurityTypePositions, securityTypeSelection);
                // Index 0 is selected for None and 1 for WEP (static). Any other stored type falls
                // back to index 0 and the None layout, while Globals.WirelessSecurityType itself
                // is not changed here.
                if (Globals.SecurityTypeFieldNames[selectedIndex] == "None")
                {
                    cmbSecurityType.SelectedIndex = 0;
                    securityString = Globals.SecurityTypeFieldNames[selectedIndex];
                }
                else if (Globals.SecurityTypeFieldNames[selectedIndex] == "WEP (static)")
                {
                    cmbSecurityType.SelectedIndex = 1;
                    securityString = Globals.SecurityTypeFieldNames[selectedIndex];
                }
                else
                {
                    cmbSecurityType.SelectedIndex = 0;
                    securityString = "None";
                }
            }

            // Restore Association
            securityTypeSelection = Globals.WirelessAssociation;
            // An association value not found falls back to index 0. This full-array index goes to
            // SetControl, which matches it against the filtered list by text.
            selectedIndex = Array.IndexOf(Globals.AssociationPositions, securityTypeSelection);

            if (selectedIndex == -1)
            {
                selectedIndex = 0;
            }
            int cmbAssociationIndex = selectedIndex;

            // Restore Network Key Index
            cmbNetworkKeyIndex.Items.Clear();
            // The key index list is always complete, so the full-array index can be selected
            // directly, with the same fallback to 0 for an unknown stored value.
            cmbNetworkKeyIndex.Items.AddRange(Globals.NetworkkeyIndex);
            securityTypeSelection = Globals.WirelessNetworkkeyIndex;
            selectedIndex = Array.IndexOf(Globals.NetworkkeyIndexPositions, securityTypeSelection);

            if (selectedIndex == -1)
            {
                selectedIndex = 0;
            }
            cmbNetworkKeyIndex.SelectedIndex = selectedIndex;

            // Rebuilt only when the list exists. IndexOf gives -1 for an unknown stored value,
            // which leaves the combo without a selection; OnWizardNext then skips writing it
            // because it checks SelectedIndex >= 0.
            if (Globals.FastRoaming != null)
            {
                cmbFastRoaming.Items.Clear();
                cmbFastRoaming.Items.AddRange(Globals.FastRoaming);
                securityTypeSelection = Globals.WirelessFastRoaming;
                selectedIndex = Array.IndexOf(Globals.FastRoamingPositions, securityTypeSelection);
                cmbFastRoaming.SelectedIndex = selectedIndex;
            }

            // Same pattern as fast roaming, with the same -1 case and the same guard in
            // OnWizardNext.
            if (Globals.MixedMode != null)
            {
                cmbMixedMode.Items.Clear();
                cmbMixedMode.Items.AddRange(Globals.MixedMode);
                securityTypeSelection = Globals.WirelessMixedMode;
                selectedIndex = Array.IndexOf(Globals.MixedModePositions, securityTypeSelection);
                cmbMixedMode.SelectedIndex = selectedIndex;
            }

            // Always rebuilt, since its list has no null check; an unknown stored value again
            // leaves no selection.
            cmbInnerAuth.Items.Clear();
            cmbInnerAuth.Items.AddRange(Globals.InnerAuthentication);
            securityTypeSelection = Globals.WirelessInnerAuthentication;
            selectedIndex = Array.IndexOf(Globals.InnerAuthenticationPositions, securityTypeSelection);
            cmbInnerAuth.SelectedIndex = selectedIndex;

            // Lays out the controls for the restored type and reselects the association now that
            // every list is built.
            SetControl(securityString, cmbAssociationIndex);
            ButtonStatus(this, null);
        }

        /// <summary>
        /// Enables both Back and Next; no field is checked before Next is allowed.
        /// </summary>
        private void ButtonStatus(object sender, EventArgs e)
        {
            this.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Next);
        }

        /// <summary>
        /// Shows the controls for one security type field name and refills the association list
        /// with the types that fit it. It then selects the association at the given full-array
        /// index if that entry is in the list, or the first item otherwise, and enables mixed mode
        /// only for WPA/TKIP or WPA2/AES. An unknown field name changes no visibility and leaves
        /// the association list as it was.
        /// </summary>
        private void SetControl(string securityTypeSelection, int indexOfAssiociation)
        {
            // Set control states based on current selections
            if (securityTypeSelection == "None")
            {
                // None hides every security control.
                lblAssociation.Visible = false;
                cmbAssociation.Visible = false;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = false;
                lblFastRoaming.Visible = false;
                cmbFastRoaming.Visible = false;
                lblMixedMode.Visible = false;
                cmbMixedMode.Visible = false;
                chkValidate.Visible = false;

                // The full list is loaded even though it is hidden, so the selection step at the
                // end has items to pick and OnWizardNext has an association text to read.
                cmbAssociation.Items.Clear();
                cmbAssociation.Items.AddRange(Globals.Association);
            }
            else if (securityTypeSelection == "WEP (static)")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = true;
                lblFastRoaming.Visible = false;
                cmbFastRoaming.Visible = false;
                lblMixedMode.Visible = false;
                cmbMixedMode.Visible = false;
                chkValidate.Visible = false;

                // WEP allows only the Open/WEP and Shared/WEP associations.
                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "Shared/WEP")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "Pre-Shared Key")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = true;
                txtSharedKey.Visible = true;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = false;
                lblFastRoaming.Visible = false;
                cmbFastRoaming.Visible = false;
                // In this layout the mixed mode row moves up to sit under the pre-shared key box,
                // which spans y 107 to 127: the combo goes to y 131 and its label to y 134.
                if (Globals.MixedMode != null)
                {
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                    lblMixedMode.Location = new Point(100, 134);
                    cmbMixedMode.Location = new Point(263, 131);
                }
                else
                {
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                }
                chkValidate.Visible = false;

                // Pre-shared key allows WPA/TKIP, WPA2/AES, WPA/WPA2 Mixed and WPA3.
                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "WPA/TKIP" || Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed" || Globals.AssociationFieldNames[i] == "WPA3")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "PEAP")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = true;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = false;
                lblFastRoaming.Visible = true;
                cmbFastRoaming.Visible = true;
                chkValidate.Visible = true;
                // PEAP disables the anonymous name row; the TTLS branch enables it again.
                lblAnonymousName.Enabled = false;
                txtAnonymousName.Enabled = false;
                // The optional rows stack below gbxTTLS, which ends at y 256 (104 + 152). With
                // both rows, fast roaming sits at 258, mixed mode at 282 and the check box at 303.
                // With one row, that row takes 258 and the check box moves up to 282; with none,
                // the check box takes 261.
                if (Globals.FastRoaming != null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Location = new Point(100, 261);
                    cmbFastRoaming.Location = new Point(263, 258);
                    lblMixedMode.Location = new Point(100, 282);
                    cmbMixedMode.Location = new Point(263, 282);
                    chkValidate.Location = new Point(103, 303);
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                }
                else if (Globals.FastRoaming != null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Location = new Point(100, 261);
                    cmbFastRoaming.Location = new Point(263, 258);
                    chkValidate.Location = new Point(103, 282);
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode != null)
                {
                    lblMixedMode.Location = new Point(100, 261);
                    cmbMixedMode.Location = new Point(263, 258);
                    chkValidate.Location = new Point(103, 282);
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                    chkValidate.Location = new Point(103, 261);
                }

                // PEAP, TLS, TTLS, LEAP and EAP-FAST offer the same four associations; Shared/WEP
                // and WPA3 are not offered for them.
                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "WPA/TKIP" ||
                        Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "TLS")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = true;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = false;
                chkValidate.Visible = true;
                // The rows stack below gbxTLS, which ends at y 209 (107 + 102). With both rows
                // they sit at 220 and 246 with the check box at 275; with one row it takes 220 and
                // the check box 249; with none the check box takes 223.
                if (Globals.FastRoaming != null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
					lblMixedMode.Visible = true;
					cmbMixedMode.Visible = true;
					lblFastRoaming.Location = new Point(100, 223);
                    cmbFastRoaming.Location = new Point(263, 220);
					lblMixedMode.Location = new Point(100, 249);
					cmbMixedMode.Location = new Point(263, 246);
                    chkValidate.Location = new Point(103, 275);
                }
                else if (Globals.FastRoaming != null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
					lblMixedMode.Visible = false;
					cmbMixedMode.Visible = false;
					lblFastRoaming.Location = new Point(100, 223);
                    cmbFastRoaming.Location = new Point(263, 220);
                    chkValidate.Location = new Point(103, 249);
                }
				else if (Globals.FastRoaming == null && Globals.MixedMode != null)
				{
					lblFastRoaming.Visible = false;
					cmbFastRoaming.Visible = false;
					lblMixedMode.Visible = true;
					cmbMixedMode.Visible = true;
                    lblMixedMode.Location = new Point(100, 223);
                    cmbMixedMode.Location = new Point(263, 220);
                    chkValidate.Location = new Point(103, 249);
                }
				else if (Globals.FastRoaming == null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
					lblMixedMode.Visible = false;
					cmbMixedMode.Visible = false;
					chkValidate.Location = new Point(103, 223);
                }

                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "WPA/TKIP" ||
                        Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "TTLS")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = true;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = false;
                gbxNetworkKey.Visible = false;
                lblFastRoaming.Visible = true;
                cmbFastRoaming.Visible = true;
                chkValidate.Visible = true;
                // TTLS enables the anonymous name row that PEAP disables.
                lblAnonymousName.Enabled = true;
                txtAnonymousName.Enabled = true;
                // Same coordinates as PEAP, since both show gbxTTLS.
                if (Globals.FastRoaming != null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Location = new Point(100, 261);
                    cmbFastRoaming.Location = new Point(263, 258);
                    lblMixedMode.Location = new Point(100, 282);
                    cmbMixedMode.Location = new Point(263, 282);
                    chkValidate.Location = new Point(103, 303);
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                }
                else if (Globals.FastRoaming != null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Location = new Point(100, 261);
                    cmbFastRoaming.Location = new Point(263, 258);
                    chkValidate.Location = new Point(103, 282);
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode != null)
                {
                    lblMixedMode.Location = new Point(100, 261);
                    cmbMixedMode.Location = new Point(263, 258);
                    chkValidate.Location = new Point(103, 282);
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                    chkValidate.Location = new Point(103, 261);
                }

                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "WPA/TKIP" ||
                        Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "LEAP")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = true;
                gbxNetworkKey.Visible = false;
                // The rows stack below gbxLEAP, which ends at y 183 (107 + 76): the first row at
                // 190 and the second at 216. The check box is hidden for LEAP, so it is not moved.
                if (Globals.FastRoaming != null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                    lblFastRoaming.Location = new Point(100, 193);
                    cmbFastRoaming.Location = new Point(263, 190);
                    lblMixedMode.Location = new Point(100, 219);
                    cmbMixedMode.Location = new Point(263, 216);
                }
                else if (Globals.FastRoaming != null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                    lblFastRoaming.Location = new Point(100, 193);
                    cmbFastRoaming.Location = new Point(263, 190);
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                    lblMixedMode.Location = new Point(100, 193);
                    cmbMixedMode.Location = new Point(263, 190);
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                }
                chkValidate.Visible = false;

                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "WPA/TKIP" ||
                        Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }
            else if (securityTypeSelection == "EAP-FAST")
            {
                lblAssociation.Visible = true;
                cmbAssociation.Visible = true;
                lblSharedKey.Visible = false;
                txtSharedKey.Visible = false;
                gbxTTLS.Visible = false;
                gbxTLS.Visible = false;
                gbxLEAP.Visible = true;
                gbxNetworkKey.Visible = false;
                // Same layout as LEAP, since EAP-FAST also shows gbxLEAP.
                if (Globals.FastRoaming != null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                    lblFastRoaming.Location = new Point(100, 193);
                    cmbFastRoaming.Location = new Point(263, 190);
                    lblMixedMode.Location = new Point(100, 219);
                    cmbMixedMode.Location = new Point(263, 216);
                }
                else if (Globals.FastRoaming != null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = true;
                    cmbFastRoaming.Visible = true;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                    lblFastRoaming.Location = new Point(100, 193);
                    cmbFastRoaming.Location = new Point(263, 190);
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode != null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = true;
                    cmbMixedMode.Visible = true;
                    lblMixedMode.Location = new Point(100, 193);
                    cmbMixedMode.Location = new Point(263, 190);
                }
                else if (Globals.FastRoaming == null && Globals.MixedMode == null)
                {
                    lblFastRoaming.Visible = false;
                    cmbFastRoaming.Visible = false;
                    lblMixedMode.Visible = false;
                    cmbMixedMode.Visible = false;
                }
                chkValidate.Visible = false;

                cmbAssociation.Items.Clear();
                for (int i = 0; i < Globals.AssociationFieldNames.Length; i++)
                {
                    if (Globals.AssociationFieldNames[i] == "Open/WEP" || Globals.AssociationFieldNames[i] == "WPA/TKIP" ||
                        Globals.AssociationFieldNames[i] == "WPA2/AES" || Globals.AssociationFieldNames[i] == "WPA/WPA2 Mixed")
                    {
                        cmbAssociation.Items.Add(Globals.Association[i]);
                    }
                }
            }


            // Set controls
            int index = -1;

            // indexOfAssiociation indexes the full Globals.Association array; the loop finds that
            // entry's text in the filtered combo list. Example: if the stored association is not
            // allowed for the new type, no item matches and the first item is selected instead.
            for (int i = 0; i < cmbAssociation.Items.Count; i++)
            {
                if (cmbAssociation.Items[i].ToString() == Globals.Association[indexOfAssiociation])
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                cmbAssociation.SelectedIndex = 0;
            }
            else
            {
                cmbAssociation.SelectedIndex = index;
            }
            // Same check as cmbAssociation_SelectedIndexChanged: the selected text is mapped back
            // to its full-array index, with 0 if none matches, to read its field name.
            if(Globals.MixedMode != null)  { 
                int assiciationIndex = 0;
                for (int j = 0; j < Globals.Association.Length; j++)
                {
                    if (Globals.Association[j] == cmbAssociation.Items[cmbAssociation.SelectedIndex].ToString())
                    {
                        assiciationIndex = j;
                        break;
                    }
                }
                if (Globals.AssociationFieldNames[assiciationIndex] == "WPA/TKIP" || Globals.AssociationFieldNames[assiciationIndex] == "WPA2/AES")
                {
                    lblMixedMode.Enabled = true;
                    cmbMixedMode.Enabled = true;
                }
                else
                {
                    lblMixedMode.Enabled = false;
                    cmbMixedMode.Enabled = false;
                }
            }             
        }

        /// <summary>
        /// Maps the chosen display text back to the full SecurityType array with IndexOf, so it
        /// works with either the full or the filtered list, then lays out the page again. The
        /// association to reselect comes from the stored Globals value rather than the current
        /// combo, because Globals.WirelessAssociation is only updated in OnWizardNext.
        /// </summary>
        private void cmbSecurityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = 0;
            selectedIndex = Array.IndexOf(Globals.SecurityType, cmbSecurityType.Text);
            string securityString = Globals.SecurityTypeFieldNames[selectedIndex];

            // Restore Association
            string securityTypeSelection = Globals.WirelessAssociation;
            selectedIndex = Array.IndexOf(Globals.AssociationPositions, securityTypeSelection);

            if (selectedIndex == -1)
            {
                selectedIndex = 0;
            }

            SetControl(securityString, selectedIndex);
        }

        /// <summary>
        /// Enables the mixed mode row only while the selected association's field name is WPA/TKIP
        /// or WPA2/AES, and does nothing when there is no mixed mode list. Example: switching from
        /// WPA2/AES to WPA/WPA2 Mixed disables the row, yet OnWizardNext still reads its current
        /// selection.
        /// </summary>
        private void cmbAssociation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Globals.MixedMode != null)
            {
                int assiciationIndex = 0;
                for (int j = 0; j < Globals.Association.Length; j++)
                {
                    if (Globals.Association[j] == cmbAssociation.Items[cmbAssociation.SelectedIndex].ToString())
                    {
                        assiciationIndex = j;
                        break;
                    }
                }
				if (Globals.AssociationFieldNames[assiciationIndex] == "WPA/TKIP" || Globals.AssociationFieldNames[assiciationIndex] == "WPA2/AES")
				{
					lblMixedMode.Enabled = true;
					cmbMixedMode.Enabled = true;
				}
				else
				{
					lblMixedMode.Enabled = false;
					cmbMixedMode.Enabled = false;
				}
            }
        }

    }
}
