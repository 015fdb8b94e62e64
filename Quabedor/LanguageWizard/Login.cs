/*
 * Collects the printer user name and password and asks the shared device client to check them with
 * CheckLanguageLogin, which reports back through UpdateLanguageAsyncResultEvent. The result
 * handler runs on the UI thread and only sets a flag on success; resultTimer polls that flag and
 * then jumps to the SelectLanguage page, so OnWizardNext itself never moves the wizard. TaskInit
 * hooks the device and progress manager events before each attempt, and TaskCleanup unhooks them
 * when the page is entered, left, retried or disposed.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared;
using Quabedor.Shared.Utilities;

namespace Quabedor.LanguageWizard
{
    /// <summary>
    /// Summary description for Login.
    /// </summary>
    public class Login : Quabedor.WizardTemplate.InteriorWizardPage
    {
		
	private ProgressManager _pm;
	private bool _resultReceived;
	/// <summary>
	/// True only from the start of a login check until its result arrives; while it is set,
	/// TaskCleanup aborts pending progress tasks.
	/// </summary>
	private bool _doAbort;

	// Keeps track of previous pages because it moves sometimes
	// doing odd things. ex. should go to management page
	// goes back to first instead
	private string m_LastPage = "";
	/// <summary>
	/// Compared with Globals.LastPage in Login_Enter: on a match the global trail is restored from
	/// m_LastPage instead of overwriting m_LastPage.
	/// </summary>
	private string m_NextPage = "";
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Timer resultTimer;
	private System.Windows.Forms.TextBox usernameTextBox;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.ComponentModel.IContainer components;

	public Login()
	{
	    // This call is required by the Windows Form Designer.
	    InitializeComponent();
	}


	// Clean up resources being used by this class
	protected override void Dispose(bool disposing)
	{
	    if (disposing && components != null)
	    {
		components.Dispose();
	    }

	    // Clean up providers and stuff
	    this.TaskCleanup();

	    // The device client is static, so its result event would keep calling into this page after
	    // disposal unless TaskCleanup unhooks it first.
	    base.Dispose(disposing);
	}

	//This method is called from within the constructor
	//to initialize the form's controls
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
    
		#region Progress Handlers

		private delegate void UpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e);
		#endregion

        #region EventHandlers
        private void Login_Load(object sender, System.EventArgs e)
        {
            try
            {
                // If anything here throws, the catch swallows it and _pm stays null, which makes
                // TaskCleanup skip its work.
                _pm = ProgressManager.GetInstance();

                this.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);
                usernameTextBox.Text = Globals.Username;
                passwordTextBox.Text = Globals.Password;

            }
            catch (Exception)
            {
            } // end try catch
        }
        #endregion
        #region InteriorWizardPage Functions
        protected override bool OnSetActive()
        {
            this.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);

            if (!base.OnSetActive())
                return false;

            return true;
        }

        protected override bool OnKillActive()
        {
            this.TaskCleanup();
            return Validate();
        }

        protected override string OnWizardNext()
	{
            try
            {
                
                this._resultReceived = false;
                // The flag is reset and polling started before the check begins, so a quick result
                // is not missed or mixed with an earlier one.
                resultTimer.Enabled = true;
               
                this.Cursor = Cursors.WaitCursor;
                this.Wizard.Cursor = Cursors.WaitCursor;

                // Cleaning up before init keeps repeated Next clicks from hooking the result
                // handler twice.
                this.TaskCleanup();
                this.TaskInit();

                this._doAbort = true;

                Globals.gobjDevice.CheckLanguageLogin(usernameTextBox.Text, passwordTextBox.Text);
                
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                this.Wizard.Cursor = Cursors.Default;
                MessageBox.Show(this, e.Message, "Error");
            }
            // Null keeps the wizard on this page; resultTimer_Tick moves on once the result is in.
            return null;
	}

	protected override string OnWizardBack()
        {
            // Stops polling so a late success cannot pull the user forward to SelectLanguage after
            // going back.
            resultTimer.Enabled = false;
            return m_LastPage;
	}
	#endregion

	private void Login_Enter(object sender, System.EventArgs e)
	{
	    // Cleared first so the cleanup on entry never aborts progress tasks from another page.
	    this._doAbort = false;
	    this.TaskCleanup();

	    // Only update last page, when going forward
	    if (this.Name != Quabedor.LanguageWizard.Globals.LastPage)
            {
                // Save last page if going forward
		// Since next's prev is not next's back
		if (Quabedor.LanguageWizard.Globals.LastPage != m_NextPage)
		{
		    m_LastPage = Quabedor.LanguageWizard.Globals.LastPage;
		}
		else
		{
		    Quabedor.LanguageWizard.Globals.LastPage = m_LastPage;
		}
	    }
	}

      
	private void gobjDevice_UpdateLanguageAsyncResultEvent(object sender, AsyncResultEventArgs e)
	{
	    if (this.InvokeRequired)
	    {
		this.BeginInvoke(new UpdateLanguageAsyncResultEvent(gobjDevice_UpdateLanguageAsyncResultEvent), new object[] {sender, e});
		return;
	    }
	    this.Cursor = Cursors.Default;
	    this.Wizard.Cursor = Cursors.Default;
	    this._doAbort = false;
	    // A false result without an exception just stops polling and leaves the user on this page
	    // with no message.
	    if (e.Result == true)
	    {
		this._resultReceived = true;
	    }
	    else
	    {
		this.resultTimer.Enabled = false;
		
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

	private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
	{
	    _pm.AddTask(e.Task);
	}

	private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
	{
	    _pm.RemoveTask(e.Task);
	}

	private void resultTimer_Tick(object sender, System.EventArgs e)
	{
	    if (this._resultReceived)
	    {
                resultTimer.Enabled = false;
		// The flag and timer are cleared before navigating so the next tick cannot call GotoPage a
		// second time; LastPage becomes "Login" for SelectLanguage_Enter to record as its Back
		// target.
		this._resultReceived = false;
		this.TaskCleanup();

		// Save the last page
		Quabedor.LanguageWizard.Globals.LastPage = this.Name;

		this.Wizard.GotoPage("SelectLanguage");
	    }
	}

	private void TaskInit()
	{
	    Globals.gobjDevice.UpdateLanguageAsyncResultEvent += new AsyncResultEventHandler(this.gobjDevice_UpdateLanguageAsyncResultEvent);
	    this._pm.QuitPresentation += new ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
	    this._pm.Changed += new ProgressManager.PresentationEventHandler(this.pm_Changed);
	    this._pm.PrivateProgress = true;
	}

	private void TaskCleanup()
	{
	    // Clean up providers and stuff
	    if (this._pm != null)
	    {
		// Removing a handler that is not attached has no effect, so this can run any number of
		// times; the abort happens only while a check is outstanding and tasks remain.
		if (_doAbort && _pm.CountTask > 0)
		{
		    _pm.Abort();
		}
		Globals.gobjDevice.UpdateLanguageAsyncResultEvent -= new AsyncResultEventHandler(this.gobjDevice_UpdateLanguageAsyncResultEvent);
		this._pm.PrivateProgress = false;
		this._pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
		this._pm.Changed -= new ProgressManager.PresentationEventHandler(this.pm_Changed);
	    }
	}


    }
}
