/*
 * Logs on to the printer before the firmware file page. Next starts CheckFWLogin on the device and
 * keeps the wizard on this page. The device's result event reports the outcome, a success sets
 * _resultReceived, and resultTimer then moves to FirmwareFile. TaskInit and TaskCleanup subscribe
 * and unsubscribe the device and progress-manager handlers and must stay paired. _doAbort marks a
 * check in progress so that cleanup aborts outstanding progress tasks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.WizardTemplate;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for Login.
	/// </summary>
	public class Login : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		/// <summary>
		/// This is a Windows Forms timer, so Tick runs on the UI thread. It acts only after the
		/// result handler has set _resultReceived.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;

		#region ProgressManagement
		private Quabedor.Shared.Progress.ProgressManager _pm = null;
		#endregion

		private bool _resultReceived = false;
		private string m_LastPage = "";
		private string m_NextPage = "";
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// True from starting a check until its result arrives or the page is left. Only
		/// while it is true does TaskCleanup abort tasks held by the progress manager.
		/// </summary>
		private bool _doAbort = false;

		public Login() : base()
		{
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
			}
			// Unsubscribes from the device, which stays referenced from Globals, so its result
			// event no longer reaches this page after disposal.
			TaskCleanup();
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
			this.m_subtitleLabel.Text = "Enter the user name and password to log on to your printer.";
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
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(148, 148);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "Password:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(240, 117);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.TabIndex = 6;
			this.usernameTextBox.Text = "";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(240, 145);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.TabIndex = 5;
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
		#endregion Component Designer generated code

		#region Event handlers
		private void Login_Load(object sender, System.EventArgs e)
		{
			try 
			{
				// TaskInit and TaskCleanup use _pm. Until this line runs, cleanup does nothing.
				_pm = Quabedor.Shared.Progress.ProgressManager.GetInstance();
				base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				usernameTextBox.Text = Globals.Username;
				passwordTextBox.Text = Globals.Password;		
			}
			catch (Exception)
			{
			}
		}

		protected override bool OnSetActive()
		{
			base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			if (!base.OnSetActive())
				return false;

			return true;
		}

		protected override bool OnKillActive()
		{
			// Leaving the page drops the handlers and aborts progress tasks if a check is still
			// running.
			TaskCleanup();
			_doAbort = false;

			//We are about to set focus away from this page.  Let's 
			//validate our controls.
			bool bSuccess = base.Validate();

			return bSuccess;
		}

		protected override string OnWizardNext() 
		{
			try 
			{
				_resultReceived = false;
				resultTimer.Enabled = true;
				Cursor = Cursors.WaitCursor;
				base.Wizard.Cursor = Cursors.WaitCursor;

				// Cleaning up before init keeps the handlers from being subscribed twice when Next
				// is pressed again.
				TaskCleanup();
				TaskInit();
				_doAbort = true;
				Globals.gobjDevice.CheckFWLogin(usernameTextBox.Text, passwordTextBox.Text);
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				base.Wizard.Cursor = Cursors.Default;
				MessageBox.Show(this, e.Message, "Error");
			}

			// Returning null or an empty string means the wizard will stay on
			// the current page.  Returning any string causes the WizardPage
			// with the same Name as the returned value to be displayed next.
			return null;
		}
		protected override string OnWizardBack() 
		{
			// Stops polling, so a result that arrives later no longer switches to the file page.
			resultTimer.Enabled = false;
			return m_LastPage; 	
		}
		#endregion  Event handlers

		#region Private methods
		#endregion  Private methods

		#region Public methods
		#endregion  Public methods

		#region Public properties
		#endregion  Public properties

		private void Login_Enter(object sender, System.EventArgs e)
		{
			// The cleanup below runs only while no check is in progress, so it only unsubscribes
			// and never aborts. The back-target bookkeeping matches FirmwareFile's Enter handler.
			if (!_doAbort)
			{
				TaskCleanup();
			}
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
		}
	 
		private void gobjDevice_UpdateFirmwareAsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e)
		{
			Cursor = Cursors.Default;
			base.Wizard.Cursor = Cursors.Default;
			_doAbort = false;
			// Success only sets the flag and leaves navigation to the timer. Failure stops polling
			// and shows the exception message when there is one, leaving the user on this page.
			if (e.Result == true) 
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
		#region ProgressManagement
		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
		}
		private void pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
		}

		private void _prov_AddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			_pm.AddTask(e.Task);
		}
		private void _prov_KillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}

		#endregion

		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			if (_resultReceived) 
			{
				//according to the firmware documentation	check passwords will give a invalid function
				//but continue to work
				resultTimer.Enabled = false;
				_resultReceived = false;
				TaskCleanup();
				Globals.LastPage = this.Name;
				base.Wizard.GotoPage("FirmwareFile");
			}
		}

		private void TaskInit() 
		{
			Globals.gobjDevice.UpdateFirmwareAsyncResultEvent +=new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);
			_pm.QuitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
			_pm.PrivateProgress = true;
		}

		/// <summary>
		/// Can be called repeatedly, since removing an unsubscribed handler has no effect. The new
		/// delegate instances match the subscribed ones because delegates compare by target and
		/// method.
		/// </summary>
		private void TaskCleanup() 
		{
			if (_pm != null)
			{
				if (_doAbort) 
				{
					if (_pm.CountTask > 0) 
					{
						_pm.Abort();
					}
				}
				Globals.gobjDevice.UpdateFirmwareAsyncResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_UpdateFirmwareAsyncResultEvent);
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
	}
}
