/*
 * A wizard page that, each time it is entered, copies the wireless and IP settings gathered in
 * Globals onto the device object Globals.gobjDevice and starts Apply, then shows progress until a
 * result event arrives. For firmware whose identifier starts with "ESC", the wizard's text choices
 * are turned into short code strings; for other firmware most values are copied unchanged, and a
 * non-empty Globals.Band selects a different set of fields in both cases. TaskInit attaches
 * handlers to the device's result event and to the shared ProgressManager's Changed and
 * QuitPresentation events, and TaskCleanup detaches them and aborts pending tasks.
 * DownloadSettings runs cleanup before init, and cleanup also runs on Next, on Back, when the page
 * is left and on disposal. Each handler moves onto the UI thread with BeginInvoke before it
 * touches controls, and the result handler enables Next only when the result is true.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;
using Quabedor.WizardTemplate;

namespace Quabedor.WirelessWizard
{
	public class Download : InteriorWizardPage
	{
        /// <summary>
        /// These delegate types match the handler signatures, so each handler can wrap itself and
        /// be queued onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void WWAsyncResultEvent( object sender, AsyncResultEventArgs e );
        private delegate void QuitPresentation( object sender, PresentationEventArgs e );
        private delegate void Changed( object sender, PresentationEventArgs e );

		private ImageList imageList1;
        private ProgressManager _pm;
        /// <summary>
        /// Set by the result handler on success and cleared by the timer tick, which then stops the
        /// timer; DownloadSettings resets it to false before each Apply.
        /// </summary>
        private bool            _resultReceived;
        /// <summary>
        /// The page that Back returns to, captured in Download_Enter; it stays empty until the page
        /// has been entered from somewhere.
        /// </summary>
        private string          m_LastPage = "";
        /// <summary>
        /// Empty until the first Next, then "FinishedPage"; Download_Enter compares
        /// Globals.LastPage against it to tell a return from the finished page apart from a fresh
        /// arrival.
        /// </summary>
        private string          m_NextPage = "";
        private ArrayList pathsVisited = new ArrayList( 10 );
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Timer resultTimer;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar downloadProgressBar;

		/// <summary>
		/// Constructor
		/// </summary>
		public Download()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();    
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            // TaskCleanup runs only when disposing is true, since it reaches _pm and
            // Globals.gobjDevice, which are used from the UI thread.
            if( disposing )
            {
                TaskCleanup();
            }
			
            // The base dispose runs last, after the progress and device handlers have been
            // detached.
            base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Download));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.stopButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressLabel = new System.Windows.Forms.Label();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.resultTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Text = "Downloading";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Name = "m_subtitleLabel";
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "The network parameters are being downloaded to your printer.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Name = "m_headerPanel";
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
            this.m_headerPicture.Name = "m_headerPicture";
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Name = "m_headerSeparator";
            this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // stopButton
            // 
            this.stopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.stopButton.Location = new System.Drawing.Point(220, 200);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(80, 23);
            this.stopButton.TabIndex = 0;
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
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
            this.progressLabel.Text = "Downloading Network settings";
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
            this.label1.TabIndex = 0;
            // 
            // resultTimer
            // 
            this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
            // 
            // Download
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.stopButton);
            this.Name = "Download";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.Download_Load);
            this.Enter += new System.EventHandler(this.Download_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.stopButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
   
		//-------------------------------------------------------------------------
		// Wizard Page Interface Implementation code
		//-------------------------------------------------------------------------
	
        // Called by the Wizard Framework when the page is first made visible
		protected override bool OnSetActive()
		{
			//do the base processing
			if(!base.OnSetActive())
				return false;

			return true;
		}
        /// <summary>
        /// The buttons are reduced to Cancel and Back and the subscriptions are released before the
        /// page's validation result is handed back to the framework.
        /// </summary>
        protected override bool OnKillActive()
        {
            Wizard.SetWizardButtons( WizardButton.Cancel | WizardButton.Back );
            TaskCleanup();
            return Validate();
        }
        // Called by the Wizard Framework when the user clicks Next
		protected override string OnWizardNext()
		{
            // Do any page specific cleanup.
            TaskCleanup();
            // Save current page.
            Globals.LastPage = this.Name;

            // Globals.LastPage is set to this page first, so the next page can tell where it came
            // from.
            m_NextPage = "FinishedPage";
			return m_NextPage;
		}

        // Called by the Wizard Framework when the user clicks Back
		protected override string OnWizardBack()
		{
            // Do any page specific cleanup.
            TaskCleanup();
            // If Download_Enter never recorded a previous page, this returns an empty string.
            return m_LastPage;
		}
        private void Download_Load(object sender, System.EventArgs e)
        {
            // Any exception from ProgressManager.GetInstance is swallowed, which leaves _pm null;
            // TaskCleanup checks for null before using it.
            try
            {
                _pm = ProgressManager.GetInstance();
                // The Stop button stays disabled until DownloadSettings has started Apply.
                stopButton.Enabled = false;
            }
            catch( Exception )
            {
            }
        }
        private void Download_Enter(object sender, System.EventArgs e)
        {
            // Trace: arriving from "X" on the first visit, Globals.LastPage is "X" and m_NextPage
            // is still "", so m_LastPage becomes "X". Arriving back from "FinishedPage", the else
            // branch puts "X" back into Globals.LastPage. If Globals.LastPage already names this
            // page, nothing changes.
            if( this.Name != Globals.LastPage )
            {	// We got here through the Next button.
                if( Globals.LastPage != m_NextPage )
                {	// We came from some place other than the next page
                    // Re-Save the last page we were on.
                    m_LastPage = Globals.LastPage;
                }
                else
                {	// We are going to the next page
                    // Restore the last page for when we come back.
                    Globals.LastPage = m_LastPage;
                }
            }
            // Only Cancel is offered while the settings are pushed. Entering the page, including
            // via Back from the next page, always starts a new download.
            Wizard.SetWizardButtons( WizardButton.Cancel );
            DownloadSettings();
        }
        private void stopButton_Click(object sender, System.EventArgs e)
        {
            // Aborts the shared progress manager's tasks; Next is not re-enabled here, so the user
            // can only cancel until a new result arrives.
            _pm.Abort();
            stopButton.Enabled = false;
            Wizard.SetWizardButtons( WizardButton.Cancel );
        }

        #region Event Handlers
        /// <summary>
        /// Result events can be raised off the UI thread. This handler re-queues itself with the
        /// same arguments through BeginInvoke and returns; the queued call then runs on the UI
        /// thread where InvokeRequired is false.
        /// </summary>
        private void gobjDevice_WWAsyncResultEvent( object sender, AsyncResultEventArgs e )
        {
            if( InvokeRequired )
            {
                WWAsyncResultEvent invokeHandler = new WWAsyncResultEvent( gobjDevice_WWAsyncResultEvent );
                object[] eventArgs = { sender, e };
                BeginInvoke( invokeHandler, eventArgs );
                return;
            }
            Cursor         = Cursors.Default;
            Wizard.Cursor  = Cursors.Default;
            stopButton.Enabled = false;
            // On success the flag is set so the timer stops on its next tick, and Back and Next
            // become available. On failure the timer is stopped at once, only Cancel is offered,
            // and an error box is shown only when the event carries an exception.
            if( e.Result )
            {
                _resultReceived = true;
                
                progressLabel.Text  = "Download finished!";
                Wizard.SetWizardButtons( WizardButton.Back | WizardButton.Next );
            }
            else
            {
                resultTimer.Enabled  = false;
                Wizard.SetWizardButtons( WizardButton.Cancel );
                if( e.Exception != null )
                {
                    MessageBox.Show( this, e.Exception.Message, "Error" );
                }
            }
        }
        private void pm_QuitPresentation( object sender, PresentationEventArgs e )
        {      
            if( InvokeRequired )
            {
                QuitPresentation invokeHandler = new QuitPresentation( pm_QuitPresentation );
                object[] eventArgs = { sender, e };
                BeginInvoke( invokeHandler, eventArgs );
                return;
            }         
 			// When the presentation ends, the bar is set to the manager's final percentage and the
 			// label reports completion, whatever the result event later says.
 			downloadProgressBar.Value = e.ProgressManager.PercentageCompleted;
            progressLabel.Text = "Download finished!";
        }
        private void pm_Changed( object sender, PresentationEventArgs e )
        {
            if( InvokeRequired )
            {
                Changed invokeHandler = new Changed( pm_Changed );
                object[] eventArgs = { sender, e };
                BeginInvoke( invokeHandler, eventArgs );
                return;
            }
            
            // Each change copies the percentage into the bar and shows the description of the
            // manager's current task.
            downloadProgressBar.Value = e.ProgressManager.PercentageCompleted;
            progressLabel.Text = e.ProgressManager.GetCurrentTask().Description;
        }
        /// <summary>
        /// Forwards a task announced by a progress provider into the shared manager so that it
        /// counts toward progress; _prov_KillTask removes it the same way.
        /// </summary>
        private void _prov_AddTask( object sender, ProgressProviderEventArgs e )
        {
            _pm.AddTask( e.Task );
        }

        private void _prov_KillTask( object sender, ProgressProviderEventArgs e )
        {
            _pm.RemoveTask( e.Task );
        }

        private void resultTimer_Tick(object sender, System.EventArgs e)
        {
            // The timer does nothing until a successful result has been received, then turns
            // itself off and clears the flag for the next run.
            if(_resultReceived)
            {
                resultTimer.Enabled = false;
                _resultReceived = false;
            }
        }
        #endregion

        /// <summary>
        /// Copies Globals into Globals.gobjDevice in two parts: radio settings only for wireless
        /// devices, then IP settings for every device. It then resets progress state, re-subscribes
        /// and calls Apply. Any Globals value that matches none of the listed strings leaves the
        /// matching device property as it was.
        /// </summary>
        private void DownloadSettings()
        {
            ///////////////////////////////////
            //  Initiate download of Network Settings
            ///////////////////////////////////

                //
                //  WiFi Radio Settings
                //
            if ( Globals.gobjDevice.IsWireless == true )
            {
                // Substring(0,3) throws ArgumentOutOfRangeException if Firmware has fewer than
                // three characters. In this branch each text choice is replaced by a code string
                // instead of being copied.
                if ( (Globals.gobjDevice.Firmware.Substring(0,3)) == "ESC" )
                {
                    Globals.gobjDevice.SSID = Globals.SSID;
                    // Band "2.4GHz" gives "0"; any other non-empty band gives "1".
                    if ( Globals.Band != "" )//Ignition Device
                    {
                        if ( Globals.Band == "2.4GHz" )
                        {
                            Globals.gobjDevice.Band = "0";
                        }
                        else 
                        {
                            Globals.gobjDevice.Band = "1";
                        }
                    }


                     // PSK is rewritten to "OFF" in Globals itself, not just on the device, so the
                     // later EAPType checks, such as the ad hoc channel rule, treat a PSK choice
                     // as "OFF".
                     if ( Globals.EAPType.Equals( "Pre-shared key (PSK)" ) )
                    {
                        Globals.EAPType = "OFF";
                        Globals.gobjDevice.EAPType = "0";
                    }
                    else if ( Globals.EAPType == "TTLS" )
                    {
                        Globals.gobjDevice.EAPType = "1";
                    }
                    else if ( Globals.EAPType == "LEAP" )
                    {
                        Globals.gobjDevice.EAPType = "2";
                    }
                    else if ( Globals.EAPType == "PEAP" )
                    {
                        Globals.gobjDevice.EAPType = "3";
                    }
                    else if ( Globals.EAPType == "EAP-FAST" )
                    {
                        Globals.gobjDevice.EAPType = "4";
                    }
                    else if ( Globals.EAPType == "TLS" )
                    {
                        Globals.gobjDevice.EAPType = "5";
                    }
                    else if ( Globals.EAPType == "OFF" )
                    {
                        Globals.gobjDevice.EAPType = "0";
                    }

                    if ( Globals.Auth == "OPEN" )
                    {
                        Globals.gobjDevice.Auth = "0";
                    }
                    else if ( Globals.Auth == "SHARED" )
                    {
                        Globals.gobjDevice.Auth = "1";
                    }
                    else if ( Globals.Auth == "AUTO" )
                    {
                        Globals.gobjDevice.Auth = "2";
                    }

                    // With a band set, Mode DIRECT or INFRA is written to Mode; without one, the
                    // AdHoc value is written to AdHoc instead, and each property is written only
                    // from its own path.
                    if ( Globals.Band != "" )//Ignition Device
                    {
                        if (Globals.Mode == "DIRECT")
                        {
                            Globals.gobjDevice.Mode = "S";
                        }
                        else if (Globals.Mode == "INFRA")
                        {
                            Globals.gobjDevice.Mode = "P";
                        }
                    }
                    else
                    {
                        if ( Globals.AdHoc == "ADHOC" )
                        {
                            Globals.gobjDevice.AdHoc = "H";
                        }
                        else if ( Globals.AdHoc == "INFRA" )
                        {
                            Globals.gobjDevice.AdHoc = "P";
                        }
                    }

                    if ( Globals.WepOnOff == "OFF" )
                    {
                        Globals.gobjDevice.WepOnOff = "0";
                    }
                    else if ( Globals.WepOnOff == "ON" )
                    {
                        Globals.gobjDevice.WepOnOff = "1";
                    }

                    if ( Globals.Band != "" )//Ignition Device
                    {
                        // In DIRECT mode the channel is copied and the three WPA fields are set to
                        // fixed codes whatever the user chose; in other modes only the mixed and
                        // WPA2 choices are translated, and WPAEnable is left untouched.
                        if ( Globals.Mode.Equals( "DIRECT" ) )
                        {
                            Globals.gobjDevice.Channel = Globals.Channel;
                            Globals.gobjDevice.WPAEnable = "0";
                            Globals.gobjDevice.WPA2Enable = "3";
                            Globals.gobjDevice.WPAWPA2MixedEnable = "0";
                        }
                        else
                        {
                            if (Globals.WPAWPA2Mixed == "OFF" )
                            {
                                Globals.gobjDevice.WPAWPA2MixedEnable = "0";
                            }
                            else if ( Globals.WPAWPA2Mixed == "ON" )
                            {
                                Globals.gobjDevice.WPAWPA2MixedEnable = "4";
                            }
                            if ( Globals.WPA2 == "OFF" )
                            {
                                Globals.gobjDevice.WPA2Enable = "0";
                            }
                            else if ( Globals.WPA2 == "ON" )
                            {
                                Globals.gobjDevice.WPA2Enable = "3";
                            }
                        }
                    }
                    else
                    {
                        if( Globals.AdHoc.Equals( "ADHOC" ))
                        {      
                            // The && binds tighter than ||, so this reads (OFF and not a new CPU
                            // board) or EAP-FAST. Example: PSK, already rewritten to "OFF", on an
                            // old board keeps the channel; PEAP clears it to "".
                            if (Globals.EAPType.Equals( "OFF" ) && Globals.NewCPUBoard == false || Globals.EAPType.Equals( "EAP-FAST" ) )
                            {
                                Globals.gobjDevice.Channel = Globals.Channel;
                            }
                            else 
                            {
                                Globals.gobjDevice.Channel = "";
                            }
                        }

                        if ( Globals.WPA == "OFF" )
                        {
                            Globals.gobjDevice.WPAEnable = "0";
                        }
                        else if ( Globals.WPA == "ON" )
                        {
                            Globals.gobjDevice.WPAEnable = "2";
                        }
                        if ( Globals.WPA2 == "OFF" )
                        {
                            Globals.gobjDevice.WPA2Enable = "0";
                        }
                        else if ( Globals.WPA2== "ON" )
                        {
                            Globals.gobjDevice.WPA2Enable = "3";
                        }
                    }

                    // WEP keys and the active key index are copied as entered, whatever WepOnOff
                    // is set to.
                    Globals.gobjDevice.WEPKey1 = Globals.WEPKey1;
                    Globals.gobjDevice.WEPKey2 = Globals.WEPKey2;
                    Globals.gobjDevice.WEPKey3 = Globals.WEPKey3;
                    Globals.gobjDevice.WEPKey4 = Globals.WEPKey4;
                    Globals.gobjDevice.ActiveWEPkey = Globals.ActiveWEPkey;

                    if ( Globals.InnerAuthentication == "PAP" )
                    {
                        Globals.gobjDevice.InnerAuthentication = "0";
                    }
                    else if ( Globals.InnerAuthentication == "MSCHAPv2" )
                    {
                        Globals.gobjDevice.InnerAuthentication = "1";
                    }
                    else if ( Globals.InnerAuthentication == "EAP/MSCHAPv2" )
                    {
                        Globals.gobjDevice.InnerAuthentication = "2";
                    }
                    else if ( Globals.InnerAuthentication == "EAP/MD5" )
                    {
                        Globals.gobjDevice.InnerAuthentication = "3";
                    }
                    else if ( Globals.InnerAuthentication == "EAP/GTC" )
                    {
                        Globals.gobjDevice.InnerAuthentication = "4";
                    }

                    Globals.gobjDevice.EAP_Username = Globals.EAP_Username;
                    Globals.gobjDevice.EAP_Password = Globals.EAP_Password;

                    // Outer name and server common names are copied only when no band is set; for
                    // a band-set device they keep their earlier values.
                    if ( Globals.Band == "" )
                    {
                        Globals.gobjDevice.OuterName = Globals.OuterName;
                        Globals.gobjDevice.ServerCommonName1 = Globals.ServerCommonName1;
                        Globals.gobjDevice.ServerCommonName2 = Globals.ServerCommonName2;
                    }
                    // Certificate, PAC and key passwords, paths and actions are copied
                    // unconditionally in this branch, whatever EAP type is chosen.
                    Globals.gobjDevice.ValidateServerCertificate = Globals.ValidateServerCertificate;

                    Globals.gobjDevice.ValidateServerPAC = Globals.ValidateServerPAC;  
                    Globals.gobjDevice.CertificatePassword = Globals.CertificatePassword;        
                    Globals.gobjDevice.ClientCertificatePassword = Globals.ClientCertificatePassword;       
                    Globals.gobjDevice.ClientKeyPassword = Globals.ClientKeyPassword;     
                    Globals.gobjDevice.PACPassword = Globals.PACPassword;             
                    Globals.gobjDevice.CertificatePath = Globals.CertificatePath;             
                    Globals.gobjDevice.ClientCertificatePath = Globals.ClientCertificatePath;         
                    Globals.gobjDevice.ClientKeyPath = Globals.ClientKeyPath;     
                    Globals.gobjDevice.PACPath = Globals.PACPath;             
                    Globals.gobjDevice.CertificateAction = Globals.CertificateAction;         
                    Globals.gobjDevice.ClientCertificateAction = Globals.ClientCertificateAction;         
                    Globals.gobjDevice.ClientKeyAction = Globals.ClientKeyAction;             
                    Globals.gobjDevice.PACAction = Globals.PACAction;             

                    Globals.gobjDevice.PresharedKey = Globals.PresharedKey;
                }
                else
                {
                    // For firmware without the "ESC" prefix the wizard's strings are written
                    // directly, apart from the PSK rewrite and the branch on Band.
                    Globals.gobjDevice.SSID = Globals.SSID;
                    if ( Globals.Band != "" )//Ignition Device
                    {
                        Globals.gobjDevice.Band = Globals.Band;
                    }
                    Globals.gobjDevice.NetworkType = Globals.NetworkType;
                    Globals.gobjDevice.LastNetworkType = Globals.LastNetworkType;

                    if ( Globals.EAPType.Equals( "Pre-shared key (PSK)" ) )
                    {
                        Globals.EAPType = "OFF";
                        // Here the literal "OFF" reaches the device rather than a code, because
                        // this branch passes EAPType through as text.
                        Globals.gobjDevice.EAPType = Globals.EAPType;;
                    }
                    else
                    {
                        Globals.gobjDevice.EAPType = Globals.EAPType;
                    }
                    Globals.gobjDevice.Auth = Globals.Auth;

                    if ( Globals.Band != "" )//Ignition Device
                    {
                        Globals.gobjDevice.Mode = Globals.Mode;
                    }
                    else
                    {
                        Globals.gobjDevice.AdHoc = Globals.AdHoc;
                    }
                    Globals.gobjDevice.WepOnOff = Globals.WepOnOff;

                    // With a band set, the channel is copied only in DIRECT mode, and the mixed
                    // and WPA2 values are always copied; WPAEnable is not written in this path.
                    if ( Globals.Band != "" )//Ignition Device
                    {
                        if ( Globals.Mode.Equals( "DIRECT" ) )
                        {
                            Globals.gobjDevice.Channel = Globals.Channel;
                        }
                        Globals.gobjDevice.WPAWPA2MixedEnable = Globals.WPAWPA2Mixed;
                        Globals.gobjDevice.WPA2Enable = Globals.WPA2;
                    }
                    else
                    {
                        if ( Globals.AdHoc.Equals( "ADHOC" ))
                        {                        
                            if (Globals.EAPType.Equals( "OFF" ) && Globals.NewCPUBoard == false || Globals.EAPType.Equals( "EAP-FAST" ) )
                            {
                                Globals.gobjDevice.Channel = Globals.Channel;
                            }
                            else 
                            {
                                Globals.gobjDevice.Channel = "";
                            }
                        }
                        Globals.gobjDevice.WPAEnable = Globals.WPA;
                        Globals.gobjDevice.WPA2Enable = Globals.WPA2;
                    }

                    Globals.gobjDevice.WEPKey1 = Globals.WEPKey1;
                    Globals.gobjDevice.WEPKey2 = Globals.WEPKey2;
                    Globals.gobjDevice.WEPKey3 = Globals.WEPKey3;
                    Globals.gobjDevice.WEPKey4 = Globals.WEPKey4;
                    Globals.gobjDevice.ActiveWEPkey = Globals.ActiveWEPkey;

                    if ( Globals.Band != "" )//Ignition Device
                    {
                        Globals.gobjDevice.InnerAuthentication = Globals.InnerAuthentication;
                        Globals.gobjDevice.ValidateServerCertificate = Globals.ValidateServerCertificate;
                    }
                    else 
                    {                        
                        // Without a band, inner authentication goes only with TTLS or PEAP and the
                        // outer name only with TTLS. Server names and certificate validation go
                        // with TTLS, PEAP or TLS, so for other types these device fields keep
                        // their previous values.
                        if ((Globals.EAPType.Equals("TTLS") || Globals.EAPType.Equals("PEAP") || Globals.EAPType.Equals( "TLS")))
                        {
                            if (Globals.EAPType.Equals("TTLS") || Globals.EAPType.Equals("PEAP"))
                            {
                                Globals.gobjDevice.InnerAuthentication = Globals.InnerAuthentication;
                            }
                            if (Globals.EAPType.Equals("TTLS"))
                            {
                                Globals.gobjDevice.OuterName = Globals.OuterName;
                            }
                            Globals.gobjDevice.ServerCommonName1 = Globals.ServerCommonName1;
                            Globals.gobjDevice.ServerCommonName2 = Globals.ServerCommonName2;
                            Globals.gobjDevice.ValidateServerCertificate = Globals.ValidateServerCertificate;
                        }
                    }

                    Globals.gobjDevice.EAP_Password = Globals.EAP_Password;
                    Globals.gobjDevice.EAP_Username = Globals.EAP_Username;
                    Globals.gobjDevice.ValidateServerPAC = Globals.ValidateServerPAC;  
                    Globals.gobjDevice.CertificatePassword = Globals.CertificatePassword;        
                    Globals.gobjDevice.ClientCertificatePassword = Globals.ClientCertificatePassword;       
                    Globals.gobjDevice.ClientKeyPassword = Globals.ClientKeyPassword;     
                    Globals.gobjDevice.PACPassword = Globals.PACPassword;             
                    Globals.gobjDevice.CertificatePath = Globals.CertificatePath;             
                    Globals.gobjDevice.ClientCertificatePath = Globals.ClientCertificatePath;         
                    Globals.gobjDevice.ClientKeyPath = Globals.ClientKeyPath;     
                    Globals.gobjDevice.PACPath = Globals.PACPath;             
                    Globals.gobjDevice.CertificateAction = Globals.CertificateAction;         
                    Globals.gobjDevice.ClientCertificateAction = Globals.ClientCertificateAction;         
                    Globals.gobjDevice.ClientKeyAction = Globals.ClientKeyAction;             
                    Globals.gobjDevice.PACAction = Globals.PACAction;             

                    Globals.gobjDevice.PresharedKey = Globals.PresharedKey;
                }


            }

                //
                //  IP Configuration
                //
            if ( (Globals.gobjDevice.Firmware.Substring(0,3)) == "ESC" )//For A600 F/W
            {
                // MANUAL, DHCP and BOOTP get their own codes; any other value, including an empty
                // string, falls through to "3".
                if ( Globals.IPSelection == "MANUAL" )
                {
					Globals.gobjDevice.IPSelection = "0";
                }
                else if ( Globals.IPSelection == "DHCP" )
                {
                    Globals.gobjDevice.IPSelection = "1";
                }
                else if ( Globals.IPSelection== "BOOTP" )
                {
                    Globals.gobjDevice.IPSelection = "2";
                }
                else 
                {
                    Globals.gobjDevice.IPSelection = "3";
                }
            }
            else//For other F/W
            {
                Globals.gobjDevice.IPSelection = Globals.IPSelection;
            }
            // Static address fields are copied only for MANUAL; for other choices the device keeps
            // whatever address fields it already holds.
            if ( Globals.IPSelection.Equals( "MANUAL" ) )
            {
                Globals.gobjDevice.IPAddress = Globals.IPAddress;
                Globals.gobjDevice.IPNetmask = Globals.IPNetmask;
                Globals.gobjDevice.IPDefaultRouter = Globals.IPDefaultRouter;
                Globals.gobjDevice.IPNameServer = Globals.IPNameServer;
            }                

            // IPv6 settings are written only when the device already reports a non-empty
            // IPv6Selection. MANUAL copies address and name server, AUTO only the name server, and
            // any other choice copies neither.
            if (Globals.gobjDevice.IPv6Selection.Length != 0)//For Ignition Device
            {
                Globals.gobjDevice.IPv6Selection = Globals.IPv6Selection;//IPv6Selection
                if ( Globals.IPv6Selection.Equals( "MANUAL" ) )
                {
                    Globals.gobjDevice.IPv6Address = Globals.IPv6Address;
                    Globals.gobjDevice.IPv6NameServer = Globals.IPv6NameServer;
                }
                else if ( Globals.IPv6Selection.Equals( "AUTO" ) )
                {
                    Globals.gobjDevice.IPv6NameServer = Globals.IPv6NameServer;
                }
            }
            // The order matters: progress state is reset and the wizard is locked first; cleanup
            // then removes any handlers from an earlier visit so that init does not attach them
            // twice, which would run every handler twice per event. Apply comes last, so the
            // handlers are in place before a result can be raised.
            _resultReceived = false;
            resultTimer.Enabled = true;
            stopButton.Enabled = true;
            Wizard.SetWizardButtons( WizardButton.DisabledAll );
            TaskCleanup();
            TaskInit();

            Globals.gobjDevice.Apply();
 
        }
        private void TaskInit()
        {
            // Each += here is undone by the matching -= in TaskCleanup; PrivateProgress stays set
            // while this page holds the subscriptions.
            Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler( gobjDevice_WWAsyncResultEvent );
            _pm.QuitPresentation   += new ProgressManager.PresentationEventHandler( pm_QuitPresentation   );
            _pm.Changed            += new ProgressManager.PresentationEventHandler( pm_Changed            );
            _pm.PrivateProgress    = true;
        }
        private void TaskCleanup()
        {
            if( _pm != null )
            {
                // Only pending tasks are aborted; with none queued, just the subscriptions are
                // released.
                if( _pm.CountTask > 0 )
                {
                    _pm.Abort();
                }
                // Removing a freshly created delegate works because delegate equality compares
                // target and method, so this detaches the instance added in TaskInit; removing one
                // that was never added has no effect.
                Globals.gobjDevice.WWAsyncResultEvent -= 
                    new AsyncResultEventHandler( gobjDevice_WWAsyncResultEvent );
                _pm.PrivateProgress    = false;
                _pm.QuitPresentation  -= new ProgressManager.PresentationEventHandler( pm_QuitPresentation );
                _pm.Changed           -= new ProgressManager.PresentationEventHandler( pm_Changed           );                
            }
        }
	}
}
