/*
 * Runs a firmware or bootloader update on the shared device object and shows its progress on a
 * wizard page. On Load the page subscribes to the device's AddTask and KillTask events and
 * forwards them to the ProgressManager singleton. On Enter it wires the manager's Changed and
 * QuitPresentation events and the device's async result event, hides the wizard buttons and starts
 * the update. These handlers hop to the UI thread with BeginInvoke. TaskCleanup detaches them and
 * runs before each start, on leaving the page and on dispose. The Stop button aborts the update
 * and re-wires the handlers to follow the abort.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using Quabedor.WizardTemplate;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;
namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for Download.
	/// </summary>
	public class Download : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Timer downloadTimer;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shared progress manager obtained in Download_Load; it stays null until then, and
		/// TaskCleanup and Dispose test it before touching any events.
		/// </summary>
		private ProgressManager _pm;
		/// <summary>
		/// Target page for Back; it is captured from Globals.LastPage in Download_Enter.
		/// </summary>
		string m_LastPage = "";
		string m_NextPage = "";
        /// <summary>
        /// Set by Stop and cleared on each new start; the result and QuitPresentation handlers read
        /// it to choose their messages and buttons.
        /// </summary>
        private bool _abort;
        private System.Windows.Forms.Button abortButton;
        private bool _firmwareUpdateResult = true;
        private Exception _firmwareExc = null;
        /// <summary>
        /// Guards Download_Enter so that repeated Enter events do not start a second update;
        /// OnKillActive resets it.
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
				if(components != null)
				{
					components.Dispose();
				}
				// Load both subscribes and sets _pm, so a non-null _pm means the provider handlers
				// are attached; removing a new delegate with the same target and method detaches
				// the original one.
				if (_pm != null)
				{
					IProgressProvider prov = (IProgressProvider)Globals.gobjDevice;
					prov.AddTask -= new ProgressProviderEventHandler(_prov_AddTask);
					prov.KillTask -= new ProgressProviderEventHandler(_prov_KillTask);
				}
			}

            // Runs for both values of disposing and detaches the result and progress handlers.
            TaskCleanup();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.progressLabel = new System.Windows.Forms.Label();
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
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Firmware Update in Progress";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(451, 26);
			this.m_subtitleLabel.Text = "Your printer is being updated with new firmware. When the update is complete, you" +
				"r printer will restart.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(516, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(580, 3);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.progressLabel);
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Location = new System.Drawing.Point(28, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(472, 124);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Progress";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(424, 20);
			this.label1.TabIndex = 2;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressLabel
			// 
			this.progressLabel.Location = new System.Drawing.Point(24, 80);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(424, 36);
			this.progressLabel.TabIndex = 1;
			this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(20, 48);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(428, 24);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 0;
			// 
			// abortButton
			// 
            this.abortButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.abortButton.Location = new System.Drawing.Point(220, 220);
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

		private void Download_Load(object sender, System.EventArgs e)
		{
            /* Get progress information for firmware update from device class.
             */
			IProgressProvider prov = (IProgressProvider)Globals.gobjDevice;

			// The device reports the tasks of its update here, and the handlers pass them to _pm
			// so that the manager can compute progress.
			prov.AddTask += new ProgressProviderEventHandler(_prov_AddTask);
			prov.KillTask += new ProgressProviderEventHandler(_prov_KillTask);

			_pm = ProgressManager.GetInstance();

		}


		protected override bool OnSetActive()
		{
			if (base.OnSetActive() == false)
				return(false);

			return(true);

		}

		protected override bool OnKillActive()
		{
			// Leaving the page drops the handlers and clears the guard, so the next Enter starts a
			// fresh update.
			TaskCleanup();
			_updateStarted = false;

			return(Validate());

		}

		protected override string OnWizardNext()
		{
			TaskCleanup();

            // Records this page so that the next page can navigate back to it; Next always leads
            // to FinishedPage.
            Globals.LastPage = this.Name;
            m_NextPage = "FinishedPage";

            return(this.m_NextPage);

		}

		protected override string OnWizardBack()
		{
			TaskCleanup();
			return(this.m_LastPage);
		}

        private void stopButton_Click(object sender, System.EventArgs e)
        {
			// The order matters: stop the manager, flag the abort, then detach, and only then
			// attach new handlers in the else branch. This ensures each handler is attached only
			// once while the abort runs.
			_pm.Abort();

			this._abort = true;
			this.abortButton.Enabled = false;

            /* Detach from the update task in progress before aborting
             * the firmware update on the device.
             */
			TaskCleanup();

            // This is a case-insensitive search anywhere in the firmware string. On a match, no
            // progress is watched and the user must reboot the printer.
            if (Regex.IsMatch(Globals.gobjDevice.Firmware, "(ESC|DALDEBEX)", RegexOptions.IgnoreCase))
            {
                progressLabel.Text = "Firmware update aborted! Please manually reboot printer.";
                Wizard.SetWizardButtons(WizardButton.Cancel);
            }
            else
            {
                _pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
                Globals.gobjDevice.UpdateFirmwareAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);

                _pm.PrivateProgress = true;

                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                progressBar1.Value = 0;
            }
			// Called in both branches, after the handlers are in place, so the result of the abort
			// is not missed.
			Globals.gobjDevice.AbortFirmwareUpdate();
        }



        private void Download_Enter(object sender, System.EventArgs e)
        {
            if (_updateStarted)
                return;
            _updateStarted = true;

            // This is back-navigation bookkeeping. Arriving from a page other than m_NextPage
            // makes that page the Back target. Arriving from the page that Next led to, for
            // example FinishedPage, restores Globals.LastPage to the earlier Back target instead.
            if (this.Name != Globals.LastPage)
            {
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
            }

            #region Main
            try
            {
                /* Make sure a progress task is not active, before we start one.
                 */
                TaskCleanup();

                /* Wire-in progress manager
                 */
                _pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
                _pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);

				Globals.gobjDevice.UpdateFirmwareAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);

				_pm.PrivateProgress = true;

				// The exact string "Bootloader" changes only the texts, and only "Firmware" copies
				// FirmwareFile; any other value gets the firmware label and neither step.
				if (Globals.selectedTask == "Bootloader")
				{
					label1.Text = "Updating Bootloader.";
				
					this.m_titleLabel.Text = "Bootloader Upgrade in Progress";
					this.m_subtitleLabel.Text = "Your printer is being updated with new bootloader.";
				}
				else 
					label1.Text = "Updating Firmware from " + Globals.gobjDevice.Firmware + " to " + Globals.FirmwareVersion + ".";

                _abort = false;

                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                progressBar1.Value = 0;

                if (Globals.selectedTask == "Firmware")
                {
                    Globals.gobjDevice.FirmwareFile = Globals.FirmwareFile;
                }

				// No navigation is possible while the update runs; Stop is the only control, and
				// the result handlers restore the buttons.
				Wizard.SetWizardButtons(WizardButton.None);
                abortButton.Enabled = true;

				// Only starts the update; its outcome arrives later through
				// UpdateFirmwareAsyncResultEvent.
				Globals.gobjDevice.UpdateFirmware();
            }
            catch (Exception ex)
            {
                // Any failure during setup leaves Cancel as the only way out.
                MessageBox.Show(this, "Error when entering dialog (" + ex.Message + ").", "Error");
                Wizard.SetWizardButtons(WizardButton.Cancel);
            }
            #endregion
        }

        private delegate void QuitPresentation(object sender, PresentationEventArgs e);
        private void pm_QuitPresentation(object sender, PresentationEventArgs e)
        {
            // Re-queues this same method on the UI thread without waiting for it, and returns so
            // that controls are not touched from the raising thread.
            if (this.InvokeRequired)
            {
                QuitPresentation d = new QuitPresentation(this.pm_QuitPresentation);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }

            if (_abort)
                Wizard.SetWizardButtons(WizardButton.Cancel);
            else
            {
                Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);

                if (Globals.selectedTask == "Bootloader")
                    progressLabel.Text = "Bootloader upgrade complete. Please restart the printer.";
                else
                    progressLabel.Text = "Firmware update complete!";
            }
        }

        private delegate void Changed(object sender, PresentationEventArgs e);
        private void pm_Changed(object sender, PresentationEventArgs e)
        {
			if (this.InvokeRequired)
			{
				Changed d = new Changed(this.pm_Changed);
				this.BeginInvoke(d, new object[] { sender, e });
				return;
			}

			// ProgressBar throws ArgumentOutOfRangeException if the value falls outside the 0 to
			// 100 range set on entry.
			progressBar1.Value = e.ProgressManager.PercentageCompleted; 
			progressLabel.Text = e.ProgressManager.GetCurrentTask().Description;
        }


        private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
		{
			// This does not marshal, so it runs on whatever thread the device raises the event on.
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}

        private delegate void UpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e);
        private void gobjDevice_UpdateFirmwareAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (this.InvokeRequired)
            {
                UpdateFirmwareAsyncResultEvent d = new UpdateFirmwareAsyncResultEvent(this.gobjDevice_UpdateFirmwareAsyncResultEvent);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }

            // The update has ended either way, so Stop no longer applies.
            abortButton.Enabled = false;
            _firmwareUpdateResult = e.Result;
            _firmwareExc = e.Exception;

            // There are four outcomes. Success after an abort means the device rebooted, and only
            // Cancel is offered. Plain success shows completion and allows Back and Next. Failure
            // after an abort reports it in label1 and leaves no buttons. Any other failure shows
            // the exception message with Cancel.
            if (e.Result)
            {
                if (_abort)
                {
                    progressBar1.Value = 100;
                    progressLabel.Text = "Device reboot complete!";
                    Wizard.SetWizardButtons(WizardButton.Cancel);
                }
                else
                {
                    progressBar1.Value = 100;
                    if (Globals.selectedTask == "Bootloader")
                        progressLabel.Text = "Bootloader upgrade complete. Please restart the printer.";
                    else
                        progressLabel.Text = "Firmware update complete!";
                    Wizard.SetWizardButtons(WizardButton.Back|WizardButton.Next);
                }
            }
            else 
            {
                if (_abort)
                {

                    if (Globals.selectedTask == "Bootloader")
                        label1.Text = "Bootloader upgrade aborted!";
                    else
                        label1.Text = "Firmware update aborted!";

                    Wizard.SetWizardButtons(WizardButton.None);

                }
                else
                {
                    progressLabel.Text = "Error, " + e.Exception.Message;
                    Wizard.SetWizardButtons(WizardButton.Cancel);
                }
            }
        }

        /// <summary>
        /// Calling this more than once is harmless, since removing a handler that is not attached
        /// does nothing. The AddTask and KillTask subscriptions stay until Dispose.
        /// </summary>
        private void TaskCleanup()
        {
            if (_pm != null)
            {
                Globals.gobjDevice.UpdateFirmwareAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);
                _pm.PrivateProgress = false;
                _pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
                _pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
            }
        }
    }
}
