/*
 * Runs the first test-label print batch on the shared device and waits for its asynchronous
 * result. Clicking the button disables it, shows wait cursors, detaches and reattaches handlers on
 * the device result event and the progress manager, then starts the print. Progress changes update
 * the bar and label. On success the result handler enables Next and sets a flag that the polling
 * timer turns into a page change. Leaving the page, Back, Next and Dispose all run the cleanup,
 * which aborts queued tasks and detaches the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;

namespace Quabedor.PQWizard
{
	public class TestPrintPage1 : InteriorWizardPage
	{
		#region Private Delegate

		private delegate void AsyncResultEvent(object sender, AsyncResultEventArgs e);
		private delegate void Changed(object sender, PresentationEventArgs e);

		#endregion

		#region Private Member Variables

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private Quabedor.Shared.Progress.ProgressManager _pm;
		/// <summary>
		/// Set only by the success branch of the result handler, then read and cleared by the timer
		/// tick, so navigation happens on the UI timer rather than inside the result handler.
		/// </summary>
		private bool _resultReceived;
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdTestPrint;
		private System.Windows.Forms.GroupBox statusGroupBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Timer resultTimer;

		#region Windows Forms Designer code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.statusGroupBox = new System.Windows.Forms.GroupBox();
			this.statusProgressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.cmdTestPrint = new System.Windows.Forms.Button();
			this.resultTimer = new System.Windows.Forms.Timer(this.components);
			this.statusGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Print Test Labels (Set 1 of 2) ";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = "To print the first set of test labels, click the Print Test Labels button.";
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
			this.m_headerSeparator.Size = new System.Drawing.Size(576, 3);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "PQWizard.chm");
			// 
			// checkBox8
			// 
			this.checkBox8.Location = new System.Drawing.Point(0, 0);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.TabIndex = 0;
			// 
			// checkBox7
			// 
			this.checkBox7.Location = new System.Drawing.Point(0, 0);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.TabIndex = 0;
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(0, 0);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 0;
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(0, 0);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(0, 0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 0;
			// 
			// statusGroupBox
			// 
			this.statusGroupBox.Controls.Add(this.statusProgressBar);
			this.statusGroupBox.Controls.Add(this.statusLabel);
			this.statusGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.statusGroupBox.Location = new System.Drawing.Point(32, 144);
			this.statusGroupBox.Name = "statusGroupBox";
			this.statusGroupBox.Size = new System.Drawing.Size(464, 88);
			this.statusGroupBox.TabIndex = 16;
			this.statusGroupBox.TabStop = false;
			this.statusGroupBox.Text = "Status";
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Location = new System.Drawing.Point(16, 18);
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new System.Drawing.Size(432, 24);
			this.statusProgressBar.Step = 1;
			this.statusProgressBar.TabIndex = 1;
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(16, 50);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(432, 30);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdTestPrint
			// 
			this.cmdTestPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdTestPrint.Location = new System.Drawing.Point(201, 104);
			this.cmdTestPrint.Name = "cmdTestPrint";
			this.cmdTestPrint.Size = new System.Drawing.Size(135, 32);
			this.cmdTestPrint.TabIndex = 18;
			this.cmdTestPrint.Text = "Print Test Labels";
			this.cmdTestPrint.Click += new System.EventHandler(this.cmdTestPrint_Click);
			// 
			// resultTimer
			// 
			this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
			// 
			// TestPrintPage1
			// 
			this.Controls.Add(this.cmdTestPrint);
			this.Controls.Add(this.statusGroupBox);
			this.Name = "TestPrintPage1";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(576, 272);
			this.Load += new System.EventHandler(this.TestPrintPage1_Load);
			this.Enter += new System.EventHandler(this.TestPrintPage1_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.statusGroupBox, 0);
			this.Controls.SetChildIndex(this.cmdTestPrint, 0);
			this.statusGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Constructors and Destructors

		public TestPrintPage1() : base()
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
			if ( disposing )
			{
				if (components is IDisposable)
				{
					components.Dispose();
				}

				// Runs on explicit dispose so the page detaches from the shared device and progress
				// manager events.
				TaskCleanup();
			}

			base.Dispose( disposing );
		}

		#endregion

		#region User Defined Event Handlers

		private void TestPrintPage1_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A failure is ignored here because TaskInit fetches the manager again while _pm
				// is still null.
				this._pm = ProgressManager.GetInstance();
			}
			catch(Exception)
			{
				// Do nothing
			}
		}

		private void cmdTestPrint_Click(object sender, System.EventArgs e)
		{
			try 
			{
				cmdTestPrint.Enabled = false;
				this.Cursor = Cursors.WaitCursor;
				this.Wizard.Cursor = Cursors.WaitCursor;

				// Cleared before the timer starts so a flag left over from an earlier run cannot
				// trigger navigation on the first tick; TaskCleanup then runs before TaskInit so
				// handlers are not subscribed twice.
				_resultReceived = false; 

				// Start the timer which will wait for the result
				resultTimer.Enabled = true;

				// Reset the progress display controls
				statusProgressBar.Value = 0;

				// Cleanup after any previous tasks
				TaskCleanup();

				// Initialize the task
				TaskInit();

				// Execute async printBatch1 instruction
				Globals.gobjDevice.PrintBatch1();

			}
			catch (Exception ex)
			{

				// Reset the cursor
				resultTimer.Enabled = false;
				// Undoes the wait state so the user can retry after PrintBatch1 or setup throws.
				this.Cursor = Cursors.Default;
				this.Wizard.Cursor = Cursors.Default;
				cmdTestPrint.Enabled = true;

				MessageBox.Show(this, "Error (" + ex.Message + ") when printing.", "Error");
			}
		}

		private void TestPrintPage1_Enter(object sender, System.EventArgs e)
		{
			cmdTestPrint.Enabled = true;
			statusLabel.Text = "";
		}

		#region Async Event Handlers

		private void gobjDevice_AsyncResultEvent(
			object sender, Quabedor.Shared.Async.AsyncResultEventArgs e)
		{
			// The result may arrive on a non-UI thread; BeginInvoke queues this same handler on
			// the UI thread and returns at once.
			if (this.InvokeRequired)
			{
				AsyncResultEvent d = new AsyncResultEvent(gobjDevice_AsyncResultEvent);
				this.BeginInvoke(d, new Object[] {sender, e});
				return;
			}

			// Reset the cursor
			this.Cursor = Cursors.Default;
			this.Wizard.Cursor = Cursors.Default;
			cmdTestPrint.Enabled = true;

			// On success the timer stays enabled and moves to the next page on its next tick; on
			// failure the timer is stopped and only Back is offered.
			if(e.Result == true)
			{
				this.Wizard.SetWizardButtons(WizardButton.Next);
				_resultReceived = true;
			}
			else
			{
				resultTimer.Enabled = false;
				this.Wizard.SetWizardButtons(WizardButton.Back);
				if (e.Exception != null)
				{
					statusLabel.Text = "Error: " + e.Exception.Message;
				}
				else
				{
					statusLabel.Text = "Unknown error";
				}
			}
		}
		#endregion

		#region Progress Event Handlers

		private void pm_QuitPresentation(object sender, PresentationEventArgs e)
		{
		}

		private void pm_Changed(object sender, PresentationEventArgs e)
		{
			// Same thread marshalling as the result handler, because progress can change off the
			// UI thread.
			if (this.InvokeRequired)
			{
				Changed d = new Changed(pm_Changed);
				this.BeginInvoke(d, new Object[] {sender, e});
				return;
			}

			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
			statusLabel.Text = e.ProgressManager.GetCurrentTask().Description;
		}

		private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}
		#endregion

		// Called by timer to see if result has been received
		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			// Check to see if result was received
			if (_resultReceived == true)
			{
				// The timer is stopped before GotoPage so the page change runs only once.
				resultTimer.Enabled = false;

				// Move to next page
				this.Wizard.GotoPage("SelectPage1");

				// Reset the flag
				_resultReceived = false;
			}
		}
		#endregion

		#region Non-GUI Procedures

		private void TaskInit()
		{
			// Covers the case where Load could not get the manager.
			if (_pm == null)
			{
				_pm = ProgressManager.GetInstance();
			}
			// Each call adds one subscription per handler, so every TaskInit must follow a
			// TaskCleanup.
			Globals.gobjDevice.ResultEvent += new AsyncResultEventHandler(gobjDevice_AsyncResultEvent);

			_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
			_pm.PrivateProgress = true;
		}

		private void TaskCleanup()
		{
			if (_pm != null)
			{
				// Abort is called only when tasks are still queued.
				if (_pm.CountTask > 0)
				{
					_pm.Abort();
				}

				// Removing a freshly created delegate works because delegates compare equal by
				// target and method.
				Globals.gobjDevice.ResultEvent -= new AsyncResultEventHandler(gobjDevice_AsyncResultEvent);

				// Undoes the PrivateProgress = true set in TaskInit.
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}

		#endregion

		#region Derived Methods
		protected override bool OnSetActive()
		{
			if (!base.OnSetActive()) 
				return false;
			this.Wizard.SetWizardButtons(WizardButton.Back);
			return true;
		}

		/// <summary>
		/// Cleanup runs before validation, so handlers are detached even if validation fails and
		/// the page stays active.
		/// </summary>
		protected override bool OnKillActive()
		{
			// cleanup after any previous tasks
			TaskCleanup();

			if (!this.Validate())
				return false;

			return true;
		}

		protected override string OnWizardNext()
		{
			// cleanup after task
			TaskCleanup();
			return "SelectPage1";
		}

		/// <summary>
		/// Back also stops the timer, so a pending success cannot send the wizard forward after
		/// returning to the welcome page.
		/// </summary>
		protected override string OnWizardBack()
		{
			// cleanup after task
			TaskCleanup();

			// Stop timer
			resultTimer.Enabled = false;
			return "WelcomePage";
		}

		#endregion
	}
}
