using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;

namespace Quabedor.WirelessWizard
{
	/// <summary>
	/// Wizard page that logs on to the printer.
	/// </summary>
	public class Login : InteriorWizardPage
	{
		private ProgressManager _pm;
		private bool _resultReceived = false;
		private Label label1;
		private Label label2;
		private TextBox usernameTextBox;
		private TextBox passwordTextBox;
		private System.Windows.Forms.Timer resultTimer;
		private IContainer components;

		public Login():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private string m_LastPage="";
		private string m_NextPage="";
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
				// Inside the disposing check, not on the finalizer thread, so the handlers come
				// off the shared device and progress manager whenever the page is disposed.
				TaskCleanup();
			}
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
			this.label1 = new Label();
			this.label2 = new Label();
			this.usernameTextBox = new TextBox();
			this.passwordTextBox = new TextBox();
			this.resultTimer = new Timer(this.components);
			base.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Log On to Your Printer";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new Size(447, 26);
			this.m_subtitleLabel.Text = "Enter the User Name and Password to log on to your printer.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new Point(520, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new Size(572, 3);
			// 
			// label1
			// 
			this.label1.Location = new Point(148, 120);
			this.label1.Name = "label1";
			this.label1.Size = new Size(88, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "User Name:";
			this.label1.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new Point(148, 148);
			this.label2.Name = "label2";
			this.label2.Size = new Size(88, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "Password:";
			this.label2.TextAlign = ContentAlignment.BottomLeft;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new Point(236, 120);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new Size(128, 20);
			this.usernameTextBox.TabIndex = 0;
			this.usernameTextBox.Text = "";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new Point(236, 148);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new Size(128, 20);
			this.passwordTextBox.TabIndex = 1;
			this.passwordTextBox.Text = "";
			// 
			// resultTimer
			// 
			this.resultTimer.Tick += new EventHandler(resultTimer_Tick);
			// 
			// Login
			// 
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.usernameTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Login";
			this.Size = new Size(576, 312);
			this.Load += new EventHandler(this.Login_Load);
			this.Enter += new EventHandler(Login_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.usernameTextBox, 0);
			this.Controls.SetChildIndex(this.passwordTextBox, 0);
			base.ResumeLayout(false);

		}
		#endregion

		#region WizardPage override methods
		/// <summary>
		/// Handles the Load event
		/// </summary>
		private void Login_Load(object sender, System.EventArgs e){
			try{
				// Get an instance of the Progress Manager
				_pm = ProgressManager.GetInstance();
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				usernameTextBox.Text = Globals.Username;
				passwordTextBox.Text =  Globals.Password;
			}
			catch(Exception){};
		}

		/// <summary>
		/// Prepares the WizardPage.
		/// </summary>
		/// <returns>
		/// Returns true if the page is initialized successfully; otherwise, false.
		/// </returns>
		protected override bool OnSetActive(){
			Wizard.SetWizardButtons( WizardButton.Back | WizardButton.Next );
			if(!base.OnSetActive()){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the information in the WizardPage
		/// </summary>
		/// <returns>
		/// Returns true if the information on the WizardPage is valid;
		/// otherwise, false if the change is not accepted.
		/// </returns>
		protected override bool OnKillActive(){
			// Clean up any threading tasks called by the control in the WizardPage
			TaskCleanup();
			// Validate the WizardPage and return its result
			return Validate();
		}

		/// <summary>
		/// Starts the logon check; the next page is shown once the result arrives.
		/// </summary>
		/// <returns>
		/// Returns null so the wizard stays on this page.
		/// </returns>
		protected override string OnWizardNext(){
			try{
				// The flag is cleared so that a result left over from an earlier attempt is not
				// taken for this one.
				_resultReceived = false;
				// The timer starts before the call so that even a fast result is picked up. It
				// polls at the default 100 ms interval.
				resultTimer.Enabled = true;
				this.Cursor = Cursors.WaitCursor;
				Wizard.Cursor = Cursors.WaitCursor;
				// Handlers are detached before being attached again. Otherwise each press of Next
				// would add another subscription, and one result would be handled several times.
				TaskCleanup();
				TaskInit();
				Globals.gobjDevice.CheckNWLogin(usernameTextBox.Text, passwordTextBox.Text);
			}
			catch(Exception ex){
				// The call threw, so the wait cursors set above are taken down here.
				this.Cursor = Cursors.Default;
				Wizard.Cursor = Cursors.Default;
				MessageBox.Show(this, ex.Message, "Error");
			}
			// Returning null keeps the wizard on this page; resultTimer_Tick moves on once the
			// logon succeeds.
			return null;
		}

		/// <summary>
		/// Determines the page to display when the user clicks the Back button in the wizard.
		/// </summary>
		/// <returns>
		/// Returns the Name property of the next WizardPage to display in the wizard.
		/// </returns>
		protected override string OnWizardBack(){
			// Stop waiting for the logon result
			resultTimer.Enabled = false;
			return m_LastPage;
		}
		#endregion

		#region WizardPage Methods
		private void Login_Enter(object sender, System.EventArgs e)
		{
			// Remembers where Back should go. When the page is entered from m_NextPage, the
			// earlier back target is kept and written back to Globals.LastPage.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Handles the WWAsyncResultEvent event.
		/// </summary>
		private void gobjDevice_WWAsyncResultEvent(object sender, AsyncResultEventArgs e){
			// Restore the default cursor
			this.Cursor = Cursors.Default;
			// The cursor is restored for both outcomes. On success only the flag is set, and the
			// timer makes the page change.
			Wizard.Cursor = Cursors.Default;

			// Check the result of the call
			if(e.Result == true)
				_resultReceived = true;
			else{
				// Stop waiting for the logon result
				resultTimer.Enabled = false;
				
				// Display an error message if available
				if(e.Exception != null)
					MessageBox.Show(this, e.Exception.Message, "Error");
			}
		}

		private void pm_QuitPresentation(object sender, PresentationEventArgs e){
		}

		private void pm_Changed(object sender, PresentationEventArgs e){
		}

		private void _prov_AddTask(object sender, ProgressProviderEventArgs e){
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, ProgressProviderEventArgs e){
			_pm.RemoveTask(e.Task);
		}

		private void resultTimer_Tick(object sender, EventArgs e){
			// The page change happens here, on the UI thread, rather than in the result handler.
			// The timer and flag are reset first so that later ticks cannot move the wizard again.
			if(_resultReceived == true){
				resultTimer.Enabled = false;
				_resultReceived = false;
				// Recorded so that the next page's Back returns here.
				Globals.LastPage = Name;
				Wizard.GotoPage("IPSettings");
			}
		}
		#endregion

		#region Private Methods
		private void TaskInit(){
			Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
			_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
			_pm.PrivateProgress = true;
		}

		private void TaskCleanup(){
			// _pm is set only in Login_Load, so before that nothing has been attached.
			if(_pm != null)
			{
				if(_pm.CountTask > 0)
					_pm.Abort();
				Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
		#endregion
	}
}
