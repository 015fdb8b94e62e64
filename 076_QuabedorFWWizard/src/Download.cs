/*
 * Runs the firmware or bootloader transfer as a wizard page and shows its progress on screen. When
 * the page is entered, it subscribes to the device's task and result events and to the
 * ProgressManager's events, then calls Globals.gobjDevice.UpdateFirmware. Device tasks are
 * forwarded into the ProgressManager, whose Changed and QuitPresentation events drive the progress
 * bar and the status label. The firmware result handler sets the final text and decides which
 * wizard buttons are enabled; the Stop button requests an abort that these same handlers then
 * report. TaskCleanup detaches the handlers before each re-subscription and whenever the page is
 * left or disposed, so each event is handled only once.
 */
using System;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.WizardTemplate;
using Quabedor.Shared.AppCfg;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// The Download wizard page shows the firmware transfer progress.
	/// </summary>

    public class Download : InteriorWizardPage
	{
        /// <summary>
        /// Delegate types that match the handlers below. When an event arrives on another thread,
        /// they are used with BeginInvoke to post the handler call again onto the UI thread.
        /// </summary>
        private delegate void QuitPresentation(object sender, PresentationEventArgs e);
		private delegate void Changed(object sender, PresentationEventArgs e);
		private delegate void UpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e);

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Timer downloadTimer;
		private System.Windows.Forms.Label lbltransferringNewFWToDevice;
		private System.Windows.Forms.Label label1;
		private IContainer components = null;
		/// <summary>
		/// The ProgressManager from GetInstance, set in Download_Load. TaskCleanup does nothing
		/// while this is still null.
		/// </summary>
		private ProgressManager _pm;
		/// <summary>
		/// Set by the Stop button and cleared when a new update starts. The result handler and the
		/// QuitPresentation handler check it so they show stop text instead of completion or error
		/// text.
		/// </summary>
		private bool _abort = false;
		private System.Windows.Forms.Button abortButton;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// The page that Back returns to, recorded in Download_Enter. m_NextPage holds
		/// "FinishedPage" once Next has been used, which lets Download_Enter tell a return from
		/// that page apart from a fresh arrival.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";
        /// <summary>
        /// _firmwareExc and _firmwareUpdateResult keep the exception and the result from the latest
        /// UpdateFirmwareAsyncResultEvent.
        /// </summary>
        private Exception _firmwareExc = null;
		private bool _firmwareUpdateResult = true;
		/// <summary>
		/// Keeps Download_Enter from starting a second update while the page stays active.
		/// OnKillActive clears it, so the next activation starts a new update.
		/// </summary>
		private bool _updateStarted = false;

        public Download()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
            // Runs whether or not disposing is true, and detaches this page from the device and
            // the progress manager.
            TaskCleanup();
            base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbltransferringNewFWToDevice = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.abortButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.downloadTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Firmware Update in Progress";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(451, 26);
            this.m_subtitleLabel.Text = "Your printer is being updating with new firmware. When the update is complete, yo" +
                "ur printer will restart.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(516, 4);
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Size = new System.Drawing.Size(580, 3);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbltransferringNewFWToDevice);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(28, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 124);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Progress";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(51, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(348, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "Updating Firmware from \"old firmware version\" to \"new firmware version\"";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 20);
            this.label1.TabIndex = 2;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltransferringNewFWToDevice
            // 
            this.lbltransferringNewFWToDevice.Location = new System.Drawing.Point(24, 83);
            this.lbltransferringNewFWToDevice.Name = "lbltransferringNewFWToDevice";
            this.lbltransferringNewFWToDevice.Size = new System.Drawing.Size(424, 36);
            this.lbltransferringNewFWToDevice.TabIndex = 1;
            this.lbltransferringNewFWToDevice.Text = "Transferring new firmware to device";
            this.lbltransferringNewFWToDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 53);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(428, 24);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // abortButton
            // 
            this.abortButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.abortButton.Location = new System.Drawing.Point(220, 227);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(92, 24);
            this.abortButton.TabIndex = 6;
            this.abortButton.Text = "Stop";
            this.abortButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            // 
            // Download
            // 
            this.Controls.Add(this.button2);
            this.Controls.Add(this.abortButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "Download";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.Download_Load);
            this.Enter += new System.EventHandler(this.Download_Enter);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.abortButton, 0);
            this.Controls.SetChildIndex(this.button2, 0);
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

		/// <summary>
		/// Runs when the control loads. It hooks the device task events, the firmware result event
		/// and the progress manager events, turns on PrivateProgress, and sets localized
		/// placeholder texts; Download_Enter fills in the version numbers later.
		/// </summary>
		private void Download_Load(object sender, System.EventArgs e)
		{
			label1.Hide();

			// hook the progress manager events
			IProgressProvider _prov = (IProgressProvider)Globals.gobjDevice;
			_prov.AddTask +=new ProgressProviderEventHandler(_prov_AddTask);
			_prov.KillTask +=new ProgressProviderEventHandler(_prov_KillTask);
			Globals.gobjDevice.UpdateFirmwareAsyncResultEvent +=new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);
			_pm = ProgressManager.GetInstance();
			_pm.PrivateProgress = true;
			_pm.QuitPresentation +=new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed +=new ProgressManager.PresentationEventHandler(pm_Changed);

			// When selectedTask is "Bootloader", the page uses bootloader strings; any other value
			// gets the firmware strings.
			if (Globals.selectedTask == "Bootloader")
			{
                m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_ProgressBootloader");
                m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_UpdatingBootloader");
                label2.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_ToBootloader") + " ";
                lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_TransferBootloader");
			}
			else
			{
                m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_Progress");
                m_subtitleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_Updating");
                label2.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_From") + " " + Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_To") + " ";
                lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_Transfer");    
			}

		    groupBox1.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Group_Progress");
			abortButton.Text = Quabedor.Shared.AppCfg.Globals.GetString("General_Button_Stop");
		}

		/// <summary>
		/// Only passes on the base result; the update itself starts in Download_Enter.
		/// </summary>
		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			return true;
		}

		/// <summary>
		/// Leaving the page detaches all handlers and resets _updateStarted. Entering the page
		/// again then starts a fresh update with a single set of subscriptions.
		/// </summary>
		protected override bool OnKillActive()
		{
			this.TaskCleanup();
			this._updateStarted = false;
			return this.Validate();
		}

		/// <summary>
		/// Records this page as Globals.LastPage before moving on. Download_Enter compares against
		/// this value when the user comes back.
		/// </summary>
		protected override string OnWizardNext()
		{
			this.TaskCleanup();
			Globals.LastPage = this.Name;
			m_NextPage = "FinishedPage";
			return this.m_NextPage;
		}

		/// <summary>
		/// Detaches the handlers first, so no progress or result event updates this page after it
		/// is left.
		/// </summary>
		protected override string OnWizardBack()
		{
			this.TaskCleanup();
			return this.m_LastPage;
		}

		/// <summary>
		/// Asks the progress manager and the device to abort. The handlers are detached and
		/// attached again rather than dropped, so the device's abort outcome still reaches
		/// gobjDevice_UpdateFirmwareAsyncResultEvent.
		/// </summary>
		private void stopButton_Click(object sender, System.EventArgs e)
		{
			_pm.Abort();
			// _abort is set before the abort request, so any result or QuitPresentation event that
			// the abort raises shows stop text.
			this._abort = true;
			this.abortButton.Enabled = false;
			try
			{
				// Removing before adding keeps one subscription per handler. Each -= removes a
				// single matching delegate, while += on its own would add a duplicate and make
				// each event run the handler twice.
				this.TaskCleanup();
				((IProgressProvider)Globals.gobjDevice).AddTask +=new ProgressProviderEventHandler(this._prov_AddTask);
				((IProgressProvider)Globals.gobjDevice).KillTask +=new ProgressProviderEventHandler(this._prov_KillTask);
				this._pm.QuitPresentation +=new ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
				this._pm.Changed +=new ProgressManager.PresentationEventHandler(this.pm_Changed);
				Globals.gobjDevice.UpdateFirmwareAsyncResultEvent +=new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_UpdateFirmwareAsyncResultEvent);
				this._pm.PrivateProgress = true;
				Globals.gobjDevice.AbortFirmwareUpdate();
			}
			catch(Exception)
			{
                // Reached only when the abort sequence itself throws; finally still leaves Back as
                // the way out.
                lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWUpgrade_Download_FileTransferAbortError");
			}
			finally
			{
				// After Stop, Back is the only wizard button, whether or not the abort call threw.
				Wizard.SetWizardButtons(WizardButton.Back);
			}
		}

		/// <summary>
		/// Enter can fire more than once while the page is active. The _updateStarted guard makes
		/// sure UpdateFirmware is called only once per activation.
		/// </summary>
		private void Download_Enter(object sender, System.EventArgs e)
		{
			if (this._updateStarted)
				return;
			this._updateStarted = true;
			// Arriving from another page stores that page in m_LastPage. If Globals.LastPage
			// equals m_NextPage ("FinishedPage"), it is set back to the stored target instead. For
			// example, entering from page A while m_NextPage is still empty stores A; if
			// Globals.LastPage later reads "FinishedPage", it is reset to A.
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}
			try
			{
				// Uses the same detach-then-attach pattern as Stop. Download_Load has already
				// subscribed once, so this leaves exactly one subscription per handler instead of
				// two.
				this.TaskCleanup();
				((IProgressProvider)Globals.gobjDevice).AddTask +=new ProgressProviderEventHandler(this._prov_AddTask);
				((IProgressProvider)Globals.gobjDevice).KillTask +=new ProgressProviderEventHandler(this._prov_KillTask);
				this._pm.QuitPresentation +=new ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
				this._pm.Changed +=new ProgressManager.PresentationEventHandler(this.pm_Changed);
				Globals.gobjDevice.UpdateFirmwareAsyncResultEvent +=new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_UpdateFirmwareAsyncResultEvent);
				this._pm.PrivateProgress = true;
				if (Globals.selectedTask == "Bootloader")
				{
                    // The bootloader text shows only the target version. The firmware text reads
                    // "<From> <device firmware> <To> <target version>." using the localized words.
                    label2.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_ToBootloader") + " " + Globals.FirmwareVersion + ".";
                    lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_TransferBootloader");
				}
				else
				{
                    label2.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_From") + " " + Globals.gobjDevice.Firmware + " " + Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_To") + " " + Globals.FirmwareVersion + ".";
                    lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_Transfer");    
				}
				this._abort = false;
				// The device gets the file path and the selected task before UpdateFirmware is
				// called. While the transfer runs, Cancel is the only wizard button and Stop is
				// enabled.
				Globals.gobjDevice.FirmwareFile = Globals.FirmwareFile;
                Wizard.SetWizardButtons(WizardButton.Cancel);
				this.abortButton.Enabled = true;
				Globals.gobjDevice.FUWizardSelectTask = Globals.selectedTask;
                // The outcome comes back through UpdateFirmwareAsyncResultEvent, and that handler
                // sets the final buttons.
                Globals.gobjDevice.UpdateFirmware();
            }
			catch(Exception exc)
			{
                // If setup fails, the exception message is shown in a dialog and only Back is left
                // enabled.
                Quabedor.Shared.CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_Enter_ErrorWhenEnteringDialog") + "(" + exc.Message + ").", Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				Wizard.SetWizardButtons(WizardButton.Back);
			}
		}

		/// <summary>
		/// Runs when the progress manager ends its presentation. BeginInvoke posts the call to the
		/// UI thread and returns at once, so the thread that raised the event does not wait on the
		/// UI.
		/// </summary>
		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
			if (InvokeRequired)
			{
				Download.QuitPresentation d = new Download.QuitPresentation(this.pm_QuitPresentation);
				this.BeginInvoke(d, new object[] { sender, e });
				return;
			}

			// After Stop, this shows stop text and enables Back instead of moving the bar.
			if (this._abort == true)
			{
				this.Wizard.SetWizardButtons(WizardButton.Back);
				if (Globals.selectedTask == "Bootloader")
				{
					this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopBootloader");
				}
				else
				{
					this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopButtonClick");
				}
				return;
			}
			// The progress bar keeps its default range of 0 to 100, so PercentageCompleted must
			// stay within it; otherwise setting Value throws ArgumentOutOfRangeException.
			this.progressBar1.Value = e.ProgressManager.PercentageCompleted;
		}

		/// <summary>
		/// On each progress change, moves the bar, then maps the current task's English Description
		/// to a localized status string. The first match wins, and a description that matches none
		/// of the four leaves the label as it is.
		/// </summary>
		private void pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
			if (base.InvokeRequired)
			{
				Download.Changed d = new Download.Changed(this.pm_Changed);
				base.BeginInvoke(d, new object[] { sender, e });
				return;
			}
			this.progressBar1.Value = e.ProgressManager.PercentageCompleted;
			if (e.ProgressManager.GetCurrentTask().Description == "Transferring new firmware to device")
			{
                this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_Transfer");
				return;
			}
			if (e.ProgressManager.GetCurrentTask().Description == "Transferring new bootloader to device")
			{
				this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FUWizard_Label_TransferBootloader");
				return;
			}
			if (e.ProgressManager.GetCurrentTask().Description == "Printer is rebooting")
			{
				this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_RebootingPrinter");
				return;
			}
            if (e.ProgressManager.GetCurrentTask().Description == "refresh")
            {
                this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("Refresh_Label_MsgBody");
                return;
            }
		}

		/// <summary>
		/// Forwards each task the device adds into the progress manager; _prov_KillTask removes it
		/// again.
		/// </summary>
		private void _prov_AddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			this._pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			this._pm.RemoveTask(e.Task);
		}

		/// <summary>
		/// Reports the final outcome of the update and is posted to the UI thread like the progress
		/// handlers. It has four cases: success, success after Stop, failure after Stop, and plain
		/// failure; only plain success enables Next.
		/// </summary>
		private void gobjDevice_UpdateFirmwareAsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e)
		{
			if (base.InvokeRequired)
			{
				Download.UpdateFirmwareAsyncResultEvent d = new Download.UpdateFirmwareAsyncResultEvent(this.gobjDevice_UpdateFirmwareAsyncResultEvent);
				base.BeginInvoke(d, new object[] { sender, e });
				return;
			}

			// Stop is disabled here for every outcome, because a result has arrived.
			this.abortButton.Enabled = false;
			this._firmwareUpdateResult = e.Result;
			this._firmwareExc = e.Exception;
			if (e.Result)
			{
				// A success that arrives after Stop is still shown as stopped, and Next stays
				// disabled.
				if (this._abort)
				{
					if (Globals.selectedTask == "Bootloader")
					{
						this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopBootloader");
					}
					else
					{
						this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopButtonClick");
					}
					this.Wizard.SetWizardButtons(WizardButton.Back);
					return;
				}
				if (Globals.selectedTask == "Bootloader")
				{
                    this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_BLUpdateComplete");
				}
				else
				{
                    this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_DOwnload_FWUpdateComplete");
				}
				this.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}
			else if (this._abort)
			{
				if (Globals.selectedTask == "Bootloader")
				{
					this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopBootloader");
				}
				else
				{
					this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("FWWizard_Download_StopButtonClick");
				}
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
			else
			{
				// A plain failure needs e.Exception to be set. Known English exception messages
				// are replaced with localized text, and an unmatched message is shown as it is.
				// Only "Printer is out of memory" is matched with Contains; the other messages
				// must match exactly.
				string _txtMessage = e.Exception.Message;
				if (_txtMessage == "Cannot connect to printer")
				{
                    _txtMessage = Quabedor.Shared.AppCfg.Globals.GetString("CommandException_ConnectionException");
				}
				else if (_txtMessage == "Device is not responding.")
				{
                    _txtMessage = Quabedor.Shared.AppCfg.Globals.GetString("CommandExceptions_DeviceIsNotResponding");
				}
				else if( _txtMessage == "Port failed to open" )
				{
                    _txtMessage = Quabedor.Shared.AppCfg.Globals.GetString("Port_Failed_To_Open_Exception"); 
				}
                else if (_txtMessage == "Connection was lost.")
                {
                    // The connection-lost text is three localized lines joined by CRLF, and it
                    // starts with the HCDDevice_Update_ConnectionWasLost string.
                    _txtMessage = Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_ConnectionWasLost") + "\r\n" + Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_MakeSurePrinterIsConnected") + "\r\n" + Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_UseAPWizardToReconnect");
                }
				else if (_txtMessage.Contains("Printer is out of memory"))
				{
					_txtMessage = Quabedor.Shared.AppCfg.Globals.GetString("General_MsgBody_NotEnoughMemory");
				}
				// The connection-lost text contains that localized string, so this check sends it
				// to a modal dialog. Any other message goes into the status label after the
				// localized error word and a colon.
				if (_txtMessage.Contains(Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_ConnectionWasLost")))
				{
                    Quabedor.Shared.CustomMessageBox1.ShowBox(this, _txtMessage, Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				}
				else
				{
                    this.lbltransferringNewFWToDevice.Text = Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error") + ": " + _txtMessage;
                }
				this.Wizard.SetWizardButtons(WizardButton.Back);
			}
		}

		/// <summary>
		/// Detaches the handlers attached in Download_Load, Download_Enter and the Stop handler,
		/// and clears PrivateProgress on the progress manager.
		/// </summary>
		private void TaskCleanup()
		{
			if (this._pm != null)
			{
				Globals.gobjDevice.UpdateFirmwareAsyncResultEvent -=new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_UpdateFirmwareAsyncResultEvent);
				((IProgressProvider)Globals.gobjDevice).AddTask -=new ProgressProviderEventHandler(this._prov_AddTask);
				((IProgressProvider)Globals.gobjDevice).KillTask -=new ProgressProviderEventHandler(this._prov_KillTask);
				this._pm.PrivateProgress = false;
				this._pm.QuitPresentation -=new ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
				this._pm.Changed -=new ProgressManager.PresentationEventHandler(this.pm_Changed);
			}
		}
	}
}
