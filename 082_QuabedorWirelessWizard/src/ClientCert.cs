/*
 * Two wizard pages let the user either keep the client certificate and client key already recorded
 * in Globals, or pick new files with optional passphrases. On Load, each page fills its labels
 * from localized strings and picks a radio button from the stored name and action code. SetButton
 * then enables the path fields, and passes WizardButton.Next only when the current item is kept or
 * the typed path names an existing file. OnWizardNext writes the action code, path, passphrase and
 * a derived .pem name back to Globals, then returns the next page: ClientCertificate leads to
 * ClientKey, which leads to Download. Both pages read and write Globals.LastPage on Enter to work
 * out which page Back returns to.
 */
namespace Quabedor.WirelessWizard
{
    #region  Imports

using System;
using System.IO;

using System.Windows.Forms;

using System.Drawing;

using Quabedor.DeviceInfoCollector;
using Quabedor.Shared.AppCfg;
using Quabedor.WizardTemplate;
#endregion

    /// <summary>
    /// Wizard page for the client certificate; its state lives in Globals and in the two page-name
    /// fields below.
    /// </summary>
    public class ClientCertificate : Quabedor.WizardTemplate.InteriorWizardPage
    {
        
#region  Designer Code

        #region  Controls

        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.RadioButton downloadRadioButton;
        private System.Windows.Forms.RadioButton usecurrentRadioButton;
        private System.Windows.Forms.TextBox txtPassphrase;
        private System.Windows.Forms.Label lblPassphrase;
        private System.Windows.Forms.Button btnBrowse;
        #endregion


        #region  Member Variables

        /// <summary>
        /// Name of the page that preceded this one. It is set on Enter when arriving forward and
        /// returned by OnWizardBack; it stays empty until the first forward arrival.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Name of the page this one last sent the user to. It is empty until OnWizardNext runs,
        /// and Enter compares it with Globals.LastPage to tell a forward arrival from a backward
        /// one.
        /// </summary>
        private string m_NextPage = "";

        #endregion

        
        #region  Constructor / Destructor

            public ClientCertificate()
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

            }
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        // The container owns imageList1, which was created with it, so disposing
                        // the container also releases the image list.
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

        #endregion

        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientCertificate));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.usecurrentRadioButton = new System.Windows.Forms.RadioButton();
            this.downloadRadioButton = new System.Windows.Forms.RadioButton();
            this.txtPassphrase = new System.Windows.Forms.TextBox();
            this.lblPassphrase = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Select Client Certificate";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select the client certificate to use.";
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
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(208, 166);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(185, 20);
            this.txtPath.TabIndex = 3;
            this.txtPath.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(68, 170);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(134, 18);
            this.lblPath.TabIndex = 22;
            this.lblPath.Text = "Path";
            // 
            // usecurrentRadioButton
            // 
            this.usecurrentRadioButton.Location = new System.Drawing.Point(52, 108);
            this.usecurrentRadioButton.Name = "usecurrentRadioButton";
            this.usecurrentRadioButton.Size = new System.Drawing.Size(452, 30);
            this.usecurrentRadioButton.TabIndex = 0;
            this.usecurrentRadioButton.Text = "Use current certificate ()";
            this.usecurrentRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // downloadRadioButton
            // 
            this.downloadRadioButton.Location = new System.Drawing.Point(52, 138);
            this.downloadRadioButton.Name = "downloadRadioButton";
            this.downloadRadioButton.Size = new System.Drawing.Size(452, 20);
            this.downloadRadioButton.TabIndex = 2;
            this.downloadRadioButton.Text = "Download certificate";
            // 
            // txtPassphrase
            // 
            this.txtPassphrase.Location = new System.Drawing.Point(208, 190);
            this.txtPassphrase.Name = "txtPassphrase";
            this.txtPassphrase.PasswordChar = '*';
            this.txtPassphrase.Size = new System.Drawing.Size(185, 20);
            this.txtPassphrase.TabIndex = 4;
            // 
            // lblPassphrase
            // 
            this.lblPassphrase.Location = new System.Drawing.Point(68, 194);
            this.lblPassphrase.Name = "lblPassphrase";
            this.lblPassphrase.Size = new System.Drawing.Size(134, 18);
            this.lblPassphrase.TabIndex = 24;
            this.lblPassphrase.Text = "Passphrase";
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowse.Location = new System.Drawing.Point(408, 166);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(96, 25);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // ClientCertificate
            // 
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPassphrase);
            this.Controls.Add(this.lblPassphrase);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.downloadRadioButton);
            this.Controls.Add(this.usecurrentRadioButton);
            this.Name = "ClientCertificate";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.ClientCertificate_Load);
            this.Enter += new System.EventHandler(this.ClientCertificate_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.usecurrentRadioButton, 0);
            this.Controls.SetChildIndex(this.downloadRadioButton, 0);
            this.Controls.SetChildIndex(this.lblPath, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.lblPassphrase, 0);
            this.Controls.SetChildIndex(this.txtPassphrase, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        #region  Event Handlers

        private void ClientCertificate_Load(object sender, System.EventArgs e)
        {

            // Set Client Variables
            m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_Client");
            m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_SelectClient");
            // Select Client Certificate
            this.usecurrentRadioButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_RdButton_CurrentCA") + " (" + Globals.ClientCertificate + ")";
            this.downloadRadioButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_RdButton_DownloadCA");
            lblPath.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Label_Path");
            lblPassphrase.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Label_Passphrase");
            btnBrowse.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Button_Browse");

            // Keeping the current value is offered whenever one exists, and checked when the saved
            // action is "0". Otherwise the file choice is forced and the keep option is disabled.
            if (!Globals.ClientCertificate.Equals(""))
            {
                // Action "0" means keep the current certificate; OnWizardNext writes "1" when a
                // file is chosen. Any other stored value, including an empty one, falls to the
                // else branch and preselects the file option.
                if (Globals.ClientCertificateAction == "0")
                {
                    this.usecurrentRadioButton.Checked = true;
                    this.usecurrentRadioButton.Enabled = true;
                    this.downloadRadioButton.Checked = false;
                }
                else
                {
                    this.usecurrentRadioButton.Checked = false;
                    this.usecurrentRadioButton.Enabled = true;
                    this.downloadRadioButton.Checked = true;
                }
                
            }
            else
            {
                this.usecurrentRadioButton.Checked = false;
                this.usecurrentRadioButton.Enabled = false;
                this.downloadRadioButton.Checked = true;
            }

            // The previously entered path and passphrase are restored, so returning to this page
            // shows what was typed before.
            txtPath.Text = Globals.ClientCertificatePath;
            txtPassphrase.Text = Globals.ClientCertificatePassword;
        }

        // Control the Wizard
        protected override string OnWizardNext()
        {
            // If neither radio button is checked, no Globals value changes, but the page still
            // moves on to ClientKey.
            if (this.usecurrentRadioButton.Checked)
            {
                // Keeping the current certificate leaves the stored path, passphrase and
                // certificate name untouched.
                Globals.ClientCertificateAction = "0";
            }
            else if (this.downloadRadioButton.Checked)
            {
                Globals.ClientCertificateAction = "1";
                // The path is stored trimmed, matching the trimmed path that SetButton checked
                // with File.Exists; the passphrase is stored as entered.
                Globals.ClientCertificatePath = txtPath.Text.Trim();
                Globals.ClientCertificatePassword = txtPassphrase.Text;
                int dotIndex;
                // The name is cut after the last backslash and before the first dot. Example:
                // C:\certs\client.v2.crt gives certname client.v2.crt, then name client, so
                // ClientCertificate becomes client.pem. With no backslash, LastIndexOf returns -1
                // and Substring(0) keeps the whole string.
                dotIndex = Globals.ClientCertificatePath.LastIndexOf(@"\");
                string certname;
                certname = Globals.ClientCertificatePath.Substring(dotIndex + 1);
                dotIndex = certname.IndexOf(".");
                string name;
                name = dotIndex < 0 ? certname : certname.Substring(0, dotIndex);
                Globals.ClientCertificate = name + ".pem";
            }
            // Recording this page as LastPage lets the next page's Enter handler learn where it
            // came from.
            Globals.LastPage = this.Name;
            this.m_NextPage = "ClientKey";
            return this.m_NextPage;
        }

        protected override string OnWizardBack()
        {
            // Returns an empty string if Enter never recorded a predecessor.
            return this.m_LastPage;
        }

        private void ClientCertificate_Enter(object sender, System.EventArgs e)
        {

            // If LastPage already equals this page's name, the user came back from a page whose
            // own OnWizardNext never ran, so nothing changes. If LastPage equals m_NextPage, the
            // user returned from the page this one sent them to after that page had moved on;
            // LastPage is then rewound to this page's predecessor. Any other value is a forward
            // arrival, and that page becomes the predecessor.
            if (this.Name != Globals.LastPage)
            {
                // Where did we come from?
                if (Globals.LastPage != this.m_NextPage)
                {
                    // Next
                    this.m_LastPage = Globals.LastPage;
                }
                else
                {
                    // Back
                    Globals.LastPage = this.m_LastPage;
                }
            }
            // Runs on every entry so that the buttons and field states match the current radio
            // choice and the current file on disk.
            SetButton();
        }
        #endregion

        /// <summary>
        /// Only usecurrentRadioButton has this handler. Checking the other radio button in the same
        /// container clears this one, which still raises CheckedChanged here.
        /// </summary>
        private void ButtonStatus(object sender, System.EventArgs e)
        {
            SetButton();
        }

        private void SetButton()
        {
            // Keeping the current certificate needs no file, so Next is offered at once and every
            // path and passphrase control is disabled.
            if (usecurrentRadioButton.Checked == true)
            {
                this.Wizard.SetWizardButtons(WizardButton.Next);
                lblPath.Enabled = false;
                txtPath.Enabled = false;
                lblPassphrase.Enabled = false;
                txtPassphrase.Enabled = false;
                btnBrowse.Enabled = false;
            }
            else if (downloadRadioButton.Checked == true)
            {
                lblPath.Enabled = true;
                txtPath.Enabled = true;
                lblPassphrase.Enabled = true;
                txtPassphrase.Enabled = true;
                btnBrowse.Enabled = true;

                try
                {
                    // The trimmed path is tested, so " C:\a.crt " counts as existing when C:\a.crt
                    // exists. An empty or missing path passes WizardButton.Back instead of Next.
                    if (File.Exists(txtPath.Text.Trim()))
                    {
                        this.Wizard.SetWizardButtons(WizardButton.Next);
                    }
                    else
                    {
                        this.Wizard.SetWizardButtons(WizardButton.Back);
                        // The passphrase box stays disabled until the path names an existing file;
                        // the next SetButton call re-enables it.
                        txtPassphrase.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    // If the existence check throws, the wizard buttons keep their previous state
                    // and only the passphrase box is disabled.
                    txtPassphrase.Enabled = false;
                }
            }

        }

        private void pathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SetButton();
        }

        private void browseButton_Click(object sender, System.EventArgs e)
        {
            // Show the dialog and get the file name.

            OpenFileDialog open = new OpenFileDialog();
            
            // Each description|pattern pair becomes its own filter entry, six in all, with no
            // combined entry listing every extension.
            open.Filter = "*.cer|*.cer|*.crt|*.crt|*.der|*.der|*.p12|*.p12|*.pem|*.pem|*.pfx|*.pfx";
              
            DialogResult dr = open.ShowDialog(this);


            if (dr == DialogResult.OK)     // Test result.
            {
                string file;
                file = open.FileName;
                try
                {
                    // Setting Text raises TextChanged, so SetButton re-checks the file and the
                    // wizard buttons before the passphrase box is enabled here.
                    this.txtPath.Text = file;
                    txtPassphrase.Enabled = true;
                }
                catch
                {
                txtPassphrase.Enabled = true;
                txtPassphrase.Text = "";
                    this.txtPath.Text = file;
                }
            }
            
        }
    }


    /// <summary>
    /// Wizard page for the client key. It mirrors ClientCertificate, but works on the ClientKey*
    /// values in Globals and derives a key file name.
    /// </summary>
    public class ClientKey : Quabedor.WizardTemplate.InteriorWizardPage
    {
        
#region  Designer Code

        #region  Controls

        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.RadioButton downloadRadioButton;
        private System.Windows.Forms.RadioButton usecurrentRadioButton;
        private System.Windows.Forms.TextBox txtPassphrase;
        private System.Windows.Forms.Label lblPassphrase;
        private System.Windows.Forms.Button btnBrowse;
        #endregion


        #region  Member Variables

        /// <summary>
        /// Predecessor page name, recorded on a forward arrival and returned by OnWizardBack.
        /// </summary>
        private string m_LastPage = "";
        /// <summary>
        /// Set to "Download" by OnWizardNext; Enter compares it with Globals.LastPage to detect a
        /// backward arrival.
        /// </summary>
        private string m_NextPage = "";

        #endregion

        
        #region  Constructor / Destructor

            public ClientKey()
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

        #endregion

        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientKey));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.usecurrentRadioButton = new System.Windows.Forms.RadioButton();
            this.downloadRadioButton = new System.Windows.Forms.RadioButton();
            this.txtPassphrase = new System.Windows.Forms.TextBox();
            this.lblPassphrase = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Select Client Key";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select the client key to use.";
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
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(194, 168);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(182, 20);
            this.txtPath.TabIndex = 3;
            this.txtPath.TextChanged += new System.EventHandler(this.pathTextBox_TextChanged);
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(68, 171);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(108, 18);
            this.lblPath.TabIndex = 22;
            this.lblPath.Text = "Path";
            // 
            // usecurrentRadioButton
            // 
            this.usecurrentRadioButton.Location = new System.Drawing.Point(52, 109);
            this.usecurrentRadioButton.Name = "usecurrentRadioButton";
            this.usecurrentRadioButton.Size = new System.Drawing.Size(452, 30);
            this.usecurrentRadioButton.TabIndex = 0;
            this.usecurrentRadioButton.Text = "Use current client key ()";
            this.usecurrentRadioButton.CheckedChanged += new System.EventHandler(this.ButtonStatus);
            // 
            // downloadRadioButton
            // 
            this.downloadRadioButton.Location = new System.Drawing.Point(52, 140);
            this.downloadRadioButton.Name = "downloadRadioButton";
            this.downloadRadioButton.Size = new System.Drawing.Size(452, 20);
            this.downloadRadioButton.TabIndex = 2;
            this.downloadRadioButton.Text = "Download client key";
            // 
            // txtPassphrase
            // 
            this.txtPassphrase.Location = new System.Drawing.Point(194, 192);
            this.txtPassphrase.Name = "txtPassphrase";
            this.txtPassphrase.PasswordChar = '*';
            this.txtPassphrase.Size = new System.Drawing.Size(182, 20);
            this.txtPassphrase.TabIndex = 4;
            // 
            // lblPassphrase
            // 
            this.lblPassphrase.Location = new System.Drawing.Point(68, 196);
            this.lblPassphrase.Name = "lblPassphrase";
            this.lblPassphrase.Size = new System.Drawing.Size(108, 18);
            this.lblPassphrase.TabIndex = 24;
            this.lblPassphrase.Text = "Passphrase";
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowse.Location = new System.Drawing.Point(390, 168);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(96, 25);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // ClientKey
            // 
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPassphrase);
            this.Controls.Add(this.lblPassphrase);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.downloadRadioButton);
            this.Controls.Add(this.usecurrentRadioButton);
            this.Name = "ClientKey";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.ClientKey_Load);
            this.Enter += new System.EventHandler(this.ClientKey_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.usecurrentRadioButton, 0);
            this.Controls.SetChildIndex(this.downloadRadioButton, 0);
            this.Controls.SetChildIndex(this.lblPath, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.lblPassphrase, 0);
            this.Controls.SetChildIndex(this.txtPassphrase, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        #region  Event Handlers

        private void ClientKey_Load(object sender, System.EventArgs e)
        {

            // Set Client Variables
            m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_Key");
            m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("WSWizard_Label_SelectKey");
            // Select Client Key
            this.usecurrentRadioButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_RdButton_CurrentKey") + " (" + Globals.ClientKey + ")";
            this.downloadRadioButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_RdButton_DownloadKey");
            lblPath.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Label_Path");
            lblPassphrase.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Label_Passphrase");
            btnBrowse.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wireless_Button_Browse");

            // With no stored key name, keeping the current key is impossible, so that option is
            // disabled and the file option is forced. Otherwise action "0" preselects keeping the
            // key.
            if (!Globals.ClientKey.Equals(""))
            {
                if (Globals.ClientKeyAction == "0")
                {
                    this.usecurrentRadioButton.Checked = true;
                    this.usecurrentRadioButton.Enabled = true;
                    this.downloadRadioButton.Checked = false;
                }
                else
                {
                    this.usecurrentRadioButton.Checked = false;
                    this.usecurrentRadioButton.Enabled = true;
                    this.downloadRadioButton.Checked = true;
                }
               
            }
            else
            {
                this.usecurrentRadioButton.Checked = false;
                this.usecurrentRadioButton.Enabled = false;
                this.downloadRadioButton.Checked = true;
            }

            txtPath.Text = Globals.ClientKeyPath;
            txtPassphrase.Text = Globals.ClientKeyPassword;
        }

        // Control the Wizard
        protected override string OnWizardNext()
        {
            if (this.usecurrentRadioButton.Checked)
            {
                // Keeping the current key leaves the stored key path, passphrase and name
                // unchanged.
                Globals.ClientKeyAction = "0";
            }
            else if (this.downloadRadioButton.Checked)
            {
                Globals.ClientKeyAction = "1";
                // The trimmed path is stored, the same form SetButton checked for existence.
                Globals.ClientKeyPath = txtPath.Text.Trim();
                Globals.ClientKeyPassword = txtPassphrase.Text;
                int dotIndex;
                dotIndex = Globals.ClientKeyPath.LastIndexOf(@"\");
                string certname;
                certname = Globals.ClientKeyPath.Substring(dotIndex + 1);
                dotIndex = certname.IndexOf(".");
                string name;
                name = dotIndex < 0 ? certname : certname.Substring(0, dotIndex);
                // The key name gets the suffix key.pem. Example: C:\keys\client.key gives certname
                // client.key, then name client, so ClientKey becomes clientkey.pem.
                Globals.ClientKey = name + "key.pem";
            }
            Globals.LastPage = this.Name;
            // The key page always leads on to the Download page.
            this.m_NextPage = "Download";
            return this.m_NextPage;
        }

        protected override string OnWizardBack()
        {
            return this.m_LastPage;
        }

        private void ClientKey_Enter(object sender, System.EventArgs e)
        {

            // A trace for the backward case: ClientKey's OnWizardNext sets LastPage to
            // "ClientKey". Download returns here, and LastPage equals this page's name, so nothing
            // changes. Back then goes to ClientCertificate, which sees LastPage equal to its
            // m_NextPage and rewinds it.
            if (this.Name != Globals.LastPage)
            {
                // Where did we come from?
                if (Globals.LastPage != this.m_NextPage)
                {
                    // Next
                    this.m_LastPage = Globals.LastPage;
                }
                else
                {
                    // Back
                    Globals.LastPage = this.m_LastPage;
                }
            }
            SetButton();
          
        }
        #endregion


        private void ButtonStatus(object sender, System.EventArgs e)
        {
            SetButton();
        }

        private void SetButton()
        {
            if (usecurrentRadioButton.Checked == true)
            {
                // As on the certificate page, keeping the current key offers Next and disables
                // every file control.
                this.Wizard.SetWizardButtons(WizardButton.Next);
                lblPath.Enabled = false;
                txtPath.Enabled = false;
                lblPassphrase.Enabled = false;
                txtPassphrase.Enabled = false;
                btnBrowse.Enabled = false;
            }
            else if (downloadRadioButton.Checked == true)
            {
                lblPath.Enabled = true;
                txtPath.Enabled = true;
                lblPassphrase.Enabled = true;
                txtPassphrase.Enabled = true;
                btnBrowse.Enabled = true;

                try
                {
                    // Next is offered only while the trimmed path names an existing file;
                    // otherwise the passphrase box is disabled as well.
                    if (File.Exists(txtPath.Text.Trim()))
                    {
                        this.Wizard.SetWizardButtons(WizardButton.Next);
                    }
                    else
                    {
                        this.Wizard.SetWizardButtons(WizardButton.Back);
                        txtPassphrase.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    txtPassphrase.Enabled = false;
                }
            }

        }

        private void pathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SetButton();
        }

        private void browseButton_Click(object sender, System.EventArgs e)
        {
            // Show the dialog and get the file name.

            OpenFileDialog open = new OpenFileDialog();
            
            // Same filter list as the certificate page, plus *.pvk, giving seven separate entries.
            open.Filter = "*.cer|*.cer|*.crt|*.crt|*.der|*.der|*.p12|*.p12|*.pem|*.pem|*.pfx|*.pfx|*.pvk|*.pvk";
            open.CheckFileExists = true;
              
            DialogResult dr = open.ShowDialog(this);


            if (dr == DialogResult.OK)     // Test result.
            {
                string file;
                file = open.FileName;
                try
                {
                    // Assigning the path triggers SetButton through TextChanged, which enables
                    // Next if the file exists.
                    this.txtPath.Text = file;
                    txtPassphrase.Enabled = true;
                }
                catch
                {
                txtPassphrase.Enabled = true;
                txtPassphrase.Text = "";
                    this.txtPath.Text = file;
                }
            }
            
        }
    }
}
