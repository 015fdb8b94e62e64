/*
 * Copies the wireless settings gathered in Globals onto the shared device object, starts the
 * device's Apply and shows its progress until a result arrives. Each time the page is entered,
 * Download_Enter records the page to return to, leaves only Cancel enabled and calls
 * DownloadSettings. DownloadSettings copies the values, subscribes the handlers through TaskInit
 * and calls Apply. Progress and result events can come from other threads, so each handler
 * re-queues itself on the UI thread with BeginInvoke. TaskCleanup aborts pending tasks and
 * unsubscribes the handlers; it runs before every new Apply, when the page is left and on Dispose.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Summary description for Download.
	/// </summary>
    public class Download : Quabedor.WizardTemplate.InteriorWizardPage
    {
        /// <summary>
        /// Delegate types that match the handler signatures, so a handler called off the UI thread
        /// can queue itself again with BeginInvoke.
        /// </summary>
        private delegate void WWAsyncResultEvent(object sender, AsyncResultEventArgs e);

        private delegate void Changed(object sender, PresentationEventArgs e);
        private delegate void QuitPresentation(object sender, PresentationEventArgs e);

        /// <summary>
        /// Set in Download_Load from the ProgressManager singleton; it stays null if that call
        /// throws, and TaskCleanup then does nothing.
        /// </summary>
        private ProgressManager _pm;
        /// <summary>
        /// Set true by a successful result and cleared by resultTimer_Tick and at the start of
        /// DownloadSettings.
        /// </summary>
        private bool _resultReceived;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer resultTimer;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Button stopButton;

        /// <summary>
        /// Page returned by Back; Download_Enter sets it from Globals.LastPage when the page is
        /// reached going forward.
        /// </summary>
        private string m_LastPage = "";
        private string m_NextPage = "";
        private ArrayList pathsVisited = new ArrayList(10);

        #region Constructors, Destructor & Initialization
        public Download()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns imageList1 and resultTimer, so both are disposed here.
                if(components != null)
                {
                    components.Dispose();
                }
                // Not on the finalizer thread; the device and the progress manager drop
                // their references to this page.
                TaskCleanup();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Download));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressLabel = new System.Windows.Forms.Label();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.resultTimer = new System.Windows.Forms.Timer(this.components);
            this.stopButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Applying Changes";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Your wireless network parameters are being applied to your printer.";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressLabel);
            this.groupBox1.Controls.Add(this.downloadProgressBar);
            this.groupBox1.Location = new System.Drawing.Point(24, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 88);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Progress";
            // 
            // progressLabel
            // 
            this.progressLabel.Location = new System.Drawing.Point(28, 60);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(420, 16);
            this.progressLabel.TabIndex = 31;
            this.progressLabel.Text = "Applying settings to your printer";
            this.progressLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(20, 28);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(428, 24);
            this.downloadProgressBar.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // resultTimer
            // 
            this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
            // 
            // stopButton
            // 
            this.stopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.stopButton.Location = new System.Drawing.Point(220, 200);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(80, 23);
            this.stopButton.TabIndex = 0;
            this.stopButton.Text = "Stop";
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // Download
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.stopButton);
            this.Name = "Download";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.Download_Load);
            this.Enter += new System.EventHandler(this.Download_Enter);
            this.Controls.SetChildIndex(this.stopButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        private void Download_Load(object sender, System.EventArgs e)
        {
            this.m_titleLabel.Text = Globals.GetString("Wizard_Label_ApplyChange");
            this.m_subtitleLabel.Text = Globals.GetString("WSWizard_Label_ApplyWireless");
            this.groupBox1.Text = Globals.GetString("Wizard_Group_Progress");
            this.progressLabel.Text = Globals.GetString("Wizard_Label_ApplySetting");

            // If GetInstance throws, the exception is swallowed, the Stop button is not disabled
            // and _pm stays null.
            try
            {
                _pm = ProgressManager.GetInstance();
                stopButton.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes on the base result without further checks.
        /// </summary>
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }
            else
            {
                return true;
            }           
        }

        protected override bool OnKillActive()
        {
            // Restores Back and Cancel, then detaches handlers and aborts running tasks before
            // validation, so a page left mid-apply gets no further progress updates.
            Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Cancel);                
            TaskCleanup();
            bool returnFlag;
            returnFlag = Validate();
            return returnFlag;
        }

        protected override string OnWizardNext()
        {
            TaskCleanup();

            // Records this page as the previous page for the next one; Next always leads to
            // FinishedPage, and m_NextPage is read again in Download_Enter.
            Globals.LastPage = this.Name;
            m_NextPage = "FinishedPage";

            return m_NextPage;
        }

        protected override string OnWizardBack()
        {
            TaskCleanup();

            return m_LastPage;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Going forward from page X, Globals.LastPage is X, which differs from m_NextPage ("" at
        /// first, "FinishedPage" after a Next), so m_LastPage becomes X. Coming back from
        /// FinishedPage, Globals.LastPage equals m_NextPage, so Globals.LastPage is reset to
        /// m_LastPage and Back still leads to X. Each entry applies the settings again.
        /// </summary>
        private void Download_Enter(object sender, System.EventArgs e)
        {
            if (this.Name != Globals.LastPage)
            {
                if (Globals.LastPage != m_NextPage)
                    m_LastPage = Globals.LastPage;
                else
                    Globals.LastPage = m_LastPage;
            }

            Wizard.SetWizardButtons(WizardTemplate.WizardButton.Cancel);                

            DownloadSettings();
        }

        /// <summary>
        /// On the UI thread it runs directly; from any other thread it queues itself with
        /// BeginInvoke and returns, then runs again on the UI thread.
        /// </summary>
        void gobjDevice_WWAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.InvokeRequired)
            {
                WWAsyncResultEvent gdwwed = new WWAsyncResultEvent(gobjDevice_WWAsyncResultEvent);
                this.BeginInvoke(gdwwed, new object[] { sender, e });
                return;
            }

            this.Cursor = Cursors.Default;
            this.Wizard.Cursor = Cursors.Default;
            stopButton.Enabled = false;


            // Success enables Back and Next and sets the flag that lets resultTimer switch itself
            // off.
            if (e.Result)
            {

                _resultReceived = true;
                this.progressLabel.Text = Globals.GetString("ESW_Download_DownloadFinished");
                Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back | WizardTemplate.WizardButton.Next);

            }
            else
            {
                String errMsg = "";

                // On failure the timer is stopped here and only Cancel is left, so the wizard
                // cannot move on.
                this.resultTimer.Enabled = false;

                Wizard.SetWizardButtons(WizardTemplate.WizardButton.Cancel);

                // Two exact messages and one containing text are mapped to localized strings; any
                // other message is shown unchanged. If Exception is null, no message box appears.
                if (e.Exception != null)
                {
                    errMsg = e.Exception.Message;
                    if (errMsg == "Cannot connect to printer")
                    {
                        errMsg = Globals.GetString("CommandException_ConnectionException");
                    }
                    else if (errMsg == "Device is not responding.")
                    {
                        errMsg = Globals.GetString("CommandExceptions_DeviceIsNotResponding");
                    }
                    else if (errMsg.Contains("File path does not exist."))
                    {
                        // Keeps everything after the first 25 characters, the length of "File path
                        // does not exist.", so "File path does not exist. C:\x" yields " C:\x"
                        // appended to the localized text.
                        string pathResponse = errMsg.Substring(25);
                        errMsg = Globals.GetString("SaveDlg_MsgBody_PathNotExist") + pathResponse;
                    }
                    CustomMessageBox1.ShowBox(this, errMsg, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
                }
            }
        }

        void pm_QuitPresentation(object sender, PresentationEventArgs e)
        {
            if (this.InvokeRequired)
            {
                QuitPresentation qp = new QuitPresentation(pm_QuitPresentation);
                this.BeginInvoke(qp, new object[] { sender, e });
                return;
            }

            // The final percentage and finished text are shown when the manager ends its
            // presentation.
            this.downloadProgressBar.Value = e.ProgressManager.PercentageCompleted;
            this.progressLabel.Text = Globals.GetString("ESW_Download_DownloadFinished");
        }

        void pm_Changed(object sender, PresentationEventArgs e)
        {
            if (this.InvokeRequired)
            {
                Changed pmChange = new Changed(pm_Changed);
                this.BeginInvoke(pmChange, new object[] { sender, e });
                return;
            }

            this.downloadProgressBar.Value = e.ProgressManager.PercentageCompleted;
            // Maps known task descriptions to localized labels; any other description leaves the
            // label as it was.
            if (e.ProgressManager.GetCurrentTask().Description == "apply")
            {
                this.progressLabel.Text = Globals.GetString("Apply_Label_MsgApply");
            }
            else if (e.ProgressManager.GetCurrentTask().Description == "apply setting")
            {
                this.progressLabel.Text = Globals.GetString("Wizard_Label_ApplySetting");
            }
            else if (e.ProgressManager.GetCurrentTask().Description == "Refreshing settings")
            {
                this.progressLabel.Text = Globals.GetString("HCDDevice_Update_RefreshingSettingsForYourPrinter");
            }
        }


        /// <summary>
        /// Forwards a provider's added or removed task to the shared progress manager.
        /// </summary>
        private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
        {
            _pm.AddTask(e.Task);
        }

        private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
        {
            _pm.RemoveTask(e.Task);
        }

        /// <summary>
        /// Polls _resultReceived; once the success handler sets it, the timer switches itself off
        /// and clears the flag for the next Apply.
        /// </summary>
        private void resultTimer_Tick(object sender, EventArgs e)
        {
            if (_resultReceived)
            {
                this.resultTimer.Enabled = false;
                _resultReceived = false;
            }
        }
        #endregion

        private void DownloadSettings()
        {
            // Static IP values are copied only when IPSelection is "1"; otherwise the device keeps
            // its current address fields.
            Globals.gobjDevice.IPSelectionWireless = Globals.IPSelection;
            if (Globals.IPSelection.Equals("1"))
            {
                Globals.gobjDevice.IPAddressWireless = Globals.IPAddress;
                Globals.gobjDevice.IPNetmaskWireless = Globals.IPNetmask;
                Globals.gobjDevice.IPDefaultRouterWireless = Globals.IPDefaultRouter;
            }

            // IPv6 values are copied only when SetIPv6Setting is on, and the address only when
            // IPv6Selection is "1".
            if (Globals.SetIPv6Setting)
            {
                Globals.gobjDevice.IPv6SelectionWireless = Globals.IPv6Selection;
                if (Globals.IPv6Selection.Equals("1"))
                    Globals.gobjDevice.IPv6AddressWireless = Globals.IPv6Address;
            }

            // Band and channel are copied only when set, so an empty value leaves the device's
            // value unchanged.
            if (Globals.WirelessBand != String.Empty)
                Globals.gobjDevice.WirelessBand = Globals.WirelessBand;
            Globals.gobjDevice.SSID = Globals.SSID;

            // For BR-Script printer, must update it - firstly:
            Globals.gobjDevice.WirelessNetworkType = Globals.WirelessNetworkType;

            if (Globals.WirelessChannel != null && Globals.WirelessChannel.Length > 0)
                Globals.gobjDevice.WirelessChannel = Globals.WirelessChannel;

            // Roaming, power mode and server common names are copied only when isNewWifiModule is
            // false.
            if (! Globals.isNewWifiModule)
            {
                Globals.gobjDevice.WirelessRoaming = Globals.WirelessRoaming;
                Globals.gobjDevice.WirelessPowerMode = Globals.WirelessPowerMode;

                Globals.gobjDevice.ServerCommonName1 = Globals.ServerCommonName1;
                Globals.gobjDevice.ServerCommonName2 = Globals.ServerCommonName2;
            }

            // The hidden SSID is copied only when both its option list and positions exist; fast
            // roaming and mixed mode below follow the same rule.
            if (Globals.HiddenSSID != null && Globals.HiddenSSIDPositions != null)
            {
                Globals.gobjDevice.WirelessHiddenSSID = Globals.WirelessHiddenSSID;
            }
           
            Globals.gobjDevice.WirelessSecurityType = Globals.WirelessSecurityType;
            Globals.gobjDevice.WirelessAssociation = Globals.WirelessAssociation;

            Globals.gobjDevice.PresharedKey = Globals.PresharedKey;
            Globals.gobjDevice.NetworkKey1 = Globals.NetworkKey1;
            Globals.gobjDevice.NetworkKey2 = Globals.NetworkKey2;
            Globals.gobjDevice.NetworkKey3 = Globals.NetworkKey3;
            Globals.gobjDevice.NetworkKey4 = Globals.NetworkKey4;
            Globals.gobjDevice.WirelessNetworkkeyIndex = Globals.WirelessNetworkkeyIndex;

            Globals.gobjDevice.WirelessUsername = Globals.WirelessUsername;
            Globals.gobjDevice.WirelessPassword = Globals.WirelessPassword;
            Globals.gobjDevice.WirelessInnerAuthentication = Globals.WirelessInnerAuthentication;
            Globals.gobjDevice.AnonymousName = Globals.AnonymousName;

            if (Globals.FastRoaming != null && Globals.FastRoamingPositions != null)
            {
                Globals.gobjDevice.WirelessFastRoaming = Globals.WirelessFastRoaming;
            }

            if (Globals.MixedMode != null && Globals.MixedModePositions != null)
            {
                Globals.gobjDevice.WirelessMixedMode = Globals.WirelessMixedMode;
            }


            Globals.gobjDevice.ValidateCertificate = Globals.ValidateCertificate;
            Globals.gobjDevice.CACertificate = Globals.CACertificate;
            Globals.gobjDevice.CACertificatePath = Globals.CACertificatePath;
            Globals.gobjDevice.CACertificatePassword = Globals.CACertificatePassword;
            Globals.gobjDevice.CACertificateAction = Globals.CACertificateAction;

            Globals.gobjDevice.ClientCertificate = Globals.ClientCertificate;
            Globals.gobjDevice.ClientCertificatePath = Globals.ClientCertificatePath;
            Globals.gobjDevice.ClientCertificatePassword = Globals.ClientCertificatePassword;
            Globals.gobjDevice.ClientCertificateAction = Globals.ClientCertificateAction;

            Globals.gobjDevice.ClientKey = Globals.ClientKey;
            Globals.gobjDevice.ClientKeyPath = Globals.ClientKeyPath;
            Globals.gobjDevice.ClientKeyPassword = Globals.ClientKeyPassword;
            Globals.gobjDevice.ClientKeyAction = Globals.ClientKeyAction;

            Globals.gobjDevice.AcquirePAC = Globals.AcquirePAC;
            // Each PAC field is copied only when non-null, unlike the certificate and key fields
            // above, which are copied unconditionally.
            if (Globals.PAC != null)
                Globals.gobjDevice.PAC = Globals.PAC;
            if (Globals.PACPath != null)
                Globals.gobjDevice.PACPath = Globals.PACPath;
            if (Globals.PACPassword != null)
                Globals.gobjDevice.PACPassword = Globals.PACPassword;
            if (Globals.PACAction != null)
                Globals.gobjDevice.PACAction = Globals.PACAction;

            // The flag is cleared and the timer started before Apply, so the timer reacts only to
            // this run's result.
            _resultReceived = false;
            resultTimer.Enabled = true;
            stopButton.Enabled = true;

            // Only Stop is offered while the apply runs; the result handler later sets Back and
            // Next, or Cancel.
            Wizard.SetWizardButtons(WizardTemplate.WizardButton.Stop);
            
            // Cleanup before init removes handlers from an earlier run, so each event is handled
            // once per Apply.
            TaskCleanup();
            TaskInit();
            // The outcome reaches gobjDevice_WWAsyncResultEvent, which TaskInit subscribed.
            Globals.gobjDevice.Apply();
        }

        private void TaskInit()
        {
            Globals.gobjDevice.WWAsyncResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
            _pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
            _pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
            // Turned on for the duration of the run; TaskCleanup turns it off again.
            _pm.PrivateProgress = true;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method. Abort is called only while tasks remain, and nothing happens when _pm is null.
        /// </summary>
        private void TaskCleanup()
        {
            if (_pm != null)
            {
                if (_pm.CountTask > 0)
                {
                    _pm.Abort();
                }

                Globals.gobjDevice.WWAsyncResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
                _pm.PrivateProgress = false;
                _pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
                _pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Aborts the manager's tasks and leaves only Cancel; the Stop button itself is hidden
            // unless made visible elsewhere.
            _pm.Abort();
            Wizard.SetWizardButtons(WizardTemplate.WizardButton.Cancel);
        }
    }
}
