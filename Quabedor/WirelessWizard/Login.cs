/*
 * Handles the printer log-on step of the wizard. It fills the user name and password from Globals,
 * and on Next it starts an asynchronous login check on Globals.gobjDevice instead of moving on at
 * once. TaskInit attaches the result handler and the progress-manager handlers, and TaskCleanup
 * detaches them and aborts pending progress tasks. OnWizardNext runs cleanup before init, so the
 * handlers are attached once per check. The result handler only records success in
 * _resultReceived; resultTimer polls that flag and then jumps to the IPSettings page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page that logs on to the printer.
	/// </summary>
	public class Login : Quabedor.WizardTemplate.InteriorWizardPage
	{
        /// <summary>
        /// Progress manager obtained in Login_Load. It stays null until then, and TaskCleanup does
        /// nothing while it is null.
        /// </summary>
        private ProgressManager _pm;
        /// <summary>
        /// Set by the async result handler on success and read by resultTimer_Tick. It is reset to
        /// false before each check and after navigation.
        /// </summary>
        private bool _resultReceived = false;

		private Label label1;
		private Label label2;
		private TextBox usernameTextBox;
		private TextBox passwordTextBox;
        private Timer resultTimer;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Page name this page returns on Back, captured in Login_Enter from Globals.LastPage.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		#region Initialization and Cleanup

		public Login()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                // Not on the finalizer thread; the handlers are detached even if the page
                // closes while a check is pending.
                TaskCleanup();
            }

            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.resultTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Text = "Log On to Your Printer";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Name = "m_subtitleLabel";
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Enter the User Name and Password to log on to your printer.";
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(148, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "User Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(148, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(236, 120);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(128, 20);
            this.usernameTextBox.TabIndex = 0;
            this.usernameTextBox.Text = "";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(236, 148);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(128, 20);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.Text = "";
            // 
            // resultTimer
            // 
            this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
            // 
            // Login
            // 
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Login";
            this.Size = new System.Drawing.Size(576, 312);
            this.Load += new System.EventHandler(this.Login_Load);
            this.Enter += new System.EventHandler(this.Login_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.usernameTextBox, 0);
            this.Controls.SetChildIndex(this.passwordTextBox, 0);
            this.ResumeLayout(false);

        }
		#endregion

		#region Event Handlers
		/// <summary>
		/// If ProgressManager.GetInstance throws, the exception is swallowed, _pm stays null and
		/// the stored credentials are not copied into the boxes.
		/// </summary>
		private void Login_Load(object sender, System.EventArgs e)
		{
			try 
			{
				_pm = ProgressManager.GetInstance();
			
				this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back |
                                             Quabedor.WizardTemplate.WizardButton.Next);
				
				usernameTextBox.Text = Globals.Username;
				passwordTextBox.Text = Globals.Password;
			} 
			catch (Exception) 
			{
			}
		}

        /// <summary>
        /// Re-enables Back and Next each time the page becomes active, before asking the base page
        /// whether activation may proceed. The base result is passed through unchanged.
        /// </summary>
        protected override bool OnSetActive()
        {
            this.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back | Quabedor.WizardTemplate.WizardButton.Next);

            if (!base.OnSetActive())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Detaches the handlers and aborts pending progress before the page is left, then lets the
        /// page's validation decide whether leaving is allowed.
        /// </summary>
        protected override bool OnKillActive()
        {
            TaskCleanup();

            return this.Validate();
        }

		protected override string OnWizardNext()
		{
			try 
			{
                // Clears any stale success flag before the poll timer starts; otherwise a result
                // from an earlier check could navigate at the first tick.
                _resultReceived = false;
                resultTimer.Enabled = true;

                this.Cursor = Cursors.WaitCursor;
                ((System.Windows.Forms.Form)(this.Wizard)).Cursor = Cursors.WaitCursor;
                // Cleanup before init keeps exactly one subscription of each handler, even when
                // Next is pressed again while a check is pending.
                TaskCleanup();
                TaskInit();
                // The credentials are sent as typed, without trimming.
                Globals.gobjDevice.CheckNWLogin(usernameTextBox.Text, passwordTextBox.Text);
			} 
			catch (Exception err) 
			{
                // If starting the check fails, the cursors are restored and the message is shown.
                // The timer keeps running but acts only once a success flag is set.
                this.Cursor = Cursors.Default;
                ((System.Windows.Forms.Form)(this.Wizard)).Cursor = Cursors.Default;
				MessageBox.Show(this, err.Message, "Error");
			}
			// No page name is returned here; navigation happens later in resultTimer_Tick once the
			// device reports success.
			return null;
		}

		protected override string OnWizardBack()
		{
            // Stopping the timer keeps a late success from jumping to IPSettings after the user
            // has gone back.
            resultTimer.Enabled = false;
			return m_LastPage;
		}
		#endregion

		/// <summary>
		/// Tracks where the page was entered from. Re-entry from this same page is ignored. If the
		/// previous page equals m_NextPage, the user came back from the following page and
		/// Globals.LastPage is restored; otherwise the previous page becomes the Back target.
		/// </summary>
		private void Login_Enter(object sender, System.EventArgs e)
		{
			if (this.Name != Globals.LastPage) 
			{
				//check for a bounceback
				if (Globals.LastPage == m_NextPage)
				{
					//bounceback - reset last page variable
					Globals.LastPage = m_LastPage;
				}
				else 
				{
					m_LastPage = Globals.LastPage;
				}

			}
		}

        #region Private Events
        /// <summary>
        /// Raised by gobjDevice with the login check result. Success only sets the flag for the
        /// timer. Failure stops the timer and shows the exception message; a failure without an
        /// exception just restores the cursor and shows nothing.
        /// </summary>
        private void gobjDevice_WWAsyncResultEvent(object sender, AsyncResultEventArgs e)
        {
            this.Cursor = Cursors.Default;
            ((System.Windows.Forms.Form)(this.Wizard)).Cursor = Cursors.Default;

            if (e.Result)
            {
                _resultReceived = true;
            }
            else
            {
                resultTimer.Enabled = false;
                if (e.Exception != null)
                {
                    MessageBox.Show(this, e.Exception.Message, "Error");
                }
            }
        }

        private void pm_QuitPresentation(object sender, PresentationEventArgs e)
        {
        }
        private void pm_Changed(object sender, PresentationEventArgs e)
        {
        }
        /// <summary>
        /// Forwards a provider's task to the progress manager so it is tracked; the kill handler
        /// below removes it again.
        /// </summary>
        private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
        {
            _pm.AddTask(e.Task);
        }

        private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
        {
            _pm.RemoveTask(e.Task);
        }
        #endregion

        /// <summary>
        /// Polls for a successful result at the timer's interval. Globals.LastPage is set to this
        /// page's name before GotoPage, so the page entered next sees Login as the previous page.
        /// </summary>
        private void resultTimer_Tick(object sender, EventArgs e)
        {
            if (_resultReceived)
            {
                resultTimer.Enabled = false;
                _resultReceived = false;

                Globals.LastPage = this.Name;
                this.Wizard.GotoPage("IPSettings");
            }
        }

        /// <summary>
        /// Subscribes to the device result event and to the progress manager's presentation events,
        /// and switches the manager to private progress. TaskCleanup undoes each of these.
        /// </summary>
        private void TaskInit()
        {
            Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

            //Setup progress presentation
            _pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
            _pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);

            _pm.PrivateProgress = true;
        }

        /// <summary>
        /// Removing handlers works with new delegate instances because delegates compare by target
        /// and method. For standard events, removing a handler that is not attached has no effect.
        /// Pending tasks are aborted first so no progress outlives the check.
        /// </summary>
        private void TaskCleanup()
        {
            if (_pm != null)
            {
                if (_pm.CountTask > 0)
                {
                    _pm.Abort();
                }
                Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

                _pm.PrivateProgress = false;

                _pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
                _pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
            }
        }
    }
}
