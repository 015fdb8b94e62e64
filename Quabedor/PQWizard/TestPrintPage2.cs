/*
 * Prints the second batch of test labels, built around the label chosen on SelectPage1, when the
 * user clicks the print button and, once the printer reports success, moves on to SelectPage2
 * without further input. cmdTestPrint_Click locks the page, attaches handlers with TaskInit, and
 * calls Globals.gobjDevice.PrintBatch2.
 * ProgressManager Changed events then drive the progress bar and status text. The printer's answer
 * comes through gobjDevice_AsyncResultEvent, which only sets _resultReceived on success, and
 * resultTimer_Tick polls that flag to make the page change. TaskCleanup detaches everything before
 * each TaskInit, on every page exit and on Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;

using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Help;

namespace Quabedor.PQWizard
{
	public class TestPrintPage2 : InteriorWizardPage
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.Button cmdTestPrint;
		private System.Windows.Forms.GroupBox statusGroupBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ProgressBar statusProgressBar;		
		/// <summary>
		/// Polls _resultReceived at the default 100 ms interval. It runs only between a print click
		/// and either navigation, a failure, Back or a thrown error.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;

		/// <summary>
		/// Assigned in Load. It stays null if GetInstance throws, and TaskCleanup then does
		/// nothing.
		/// </summary>
		private ProgressManager _pm= null;
		/// <summary>
		/// Set by a successful device result and cleared before each print and after navigation.
		/// </summary>
		private bool _resultReceived = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TestPrintPage2()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// TaskCleanup below runs even when disposing is false, so the global device and the
			// shared ProgressManager never keep handlers that point at this page.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// Cleanup task objects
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
			this.m_titleLabel.Text = "Print Test Labels (Set 2 of 2)";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = "To print the second set of test labels, click the Print Test Labels button.";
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
			// TestPrintPage2
			// 
			this.Controls.Add(this.cmdTestPrint);
			this.Controls.Add(this.statusGroupBox);
			this.Name = "TestPrintPage2";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(576, 272);
			this.Load += new System.EventHandler(this.TestPrintPage2_Load);
			this.Enter += new System.EventHandler(this.TestPrintPage2_Enter);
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
			
		/// <summary>
		/// An error here is swallowed and leaves _pm null. A later print then throws inside
		/// TaskInit, and the click handler's catch reports it.
		/// </summary>
		private void TestPrintPage2_Load(object sender, System.EventArgs e)
		{
			try {
				// Grab an instance of the ProgressManager
				_pm = ProgressManager.GetInstance();	
			}
			catch (Exception) {}
		}	

		/// <summary>
		/// Handle the Click event of the cmdTestPrint button control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdTestPrint_Click(object sender, System.EventArgs e)
		{
			// The button is disabled first so a second click cannot start another print while one
			// is running.
			try {

				// Disable the button so the user doesn't print multiple test labels
				cmdTestPrint.Enabled = false;

				// Set the cursor to a wait state so the user knows that something is going on
				Cursor = Cursors.WaitCursor;
				Wizard.Cursor = Cursors.WaitCursor;

				// Prime the results timer
				_resultReceived = false;
				// The flag is cleared and the timer started before PrintBatch2 runs. An old
				// success therefore cannot navigate, and a result raised during the call is not
				// lost.
				resultTimer.Enabled = true;

				// Reset the progress bar
				statusProgressBar.Value = 0;

				// Set up the progress task objects
				TaskCleanup();
				// Running cleanup right before init keeps exactly one copy of each handler.
				// Without it, a repeated print would deliver each result twice.
				TaskInit();

				// Print the second test batch, made from the label chosen in the first
				Globals.gobjDevice.PrintBatch2(Globals.TestPrint1SelectedIndex);

			}
			catch (Exception ex)
			{
				// Disable the results timer
				resultTimer.Enabled = false;

				// Restore the cursor to default state
				Cursor = Cursors.Default;
				// The catch undoes each lock step (timer, cursor, button) so the user can try the
				// print again.
				Wizard.Cursor = Cursors.Default;

				// Re-enable the button so the user can try again
				cmdTestPrint.Enabled = true;

				MessageBox.Show(this, "Error (" + ex.Message + ") when printing.", "Error") ;
			}
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive()) return false;

			// Only Back is offered on entry. Next appears only after gobjDevice_AsyncResultEvent
			// reports success.
			Wizard.SetWizardButtons( WizardButton.Back );

			return true;
		}

		protected override bool OnKillActive()
		{
			TaskCleanup();

			// Validate all controls
			bool bResult = Validate();
			// Validate returns false when a control's Validating handler cancels, and that value
			// becomes this page's answer.
			return bResult;
		}
		
		/// <summary>
		/// Return the page to go to when the next button is clicked
		/// </summary>
		/// <returns>Next WizardPage</returns>
		protected override string OnWizardNext()
		{
			TaskCleanup();

			// This is the same page resultTimer_Tick navigates to, so both routes lead to the
			// selection page.
			return "SelectPage2";
		}

		/// <summary>
		/// Return the page to go to when the back button is clicked
		/// </summary>
		/// <returns>Prev WizardPage</returns>
		protected override string OnWizardBack()
		{
			TaskCleanup();
			// Stopping the timer keeps a success that arrives after leaving from jumping to
			// SelectPage2.
			resultTimer.Enabled = false;

			return "SelectPage1";
		}

		private void TestPrintPage2_Enter(object sender, System.EventArgs e)
		{
			// Re-enable the print button for when you hit the back button
			cmdTestPrint.Enabled = true;

			// Clear the status label text
			statusLabel.Text = "";
		}
		/// <summary>
		/// Handle the result event of the printer's device object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gobjDevice_AsyncResultEvent(object sender, AsyncResultEventArgs e)
		{
			// Restore cursor to default state
			Cursor = Cursors.Default;
			// The print button is enabled in both cases. On failure the timer stops, only Back is
			// offered, and the message is shown prefixed with "Error: ".
			Wizard.Cursor = Cursors.Default;

			// Enable the print button
			cmdTestPrint.Enabled = true;

			// Determine whether the method finished correctly
			if (e.Result)
			{
				// Turn on the next button
				Wizard.SetWizardButtons(WizardButton.Next);

				// Signal that the results event has arrived so the results timer can stop
				_resultReceived = true;

			}
			else
			{
				// Turn off the timer to prevent a page change
				resultTimer.Enabled = false;

				// Turn on the Back button
				Wizard.SetWizardButtons(WizardButton.Back);

				// Display error message, if any
				if (e.Exception != null)
					statusLabel.Text = "Error: " + e.Exception.Message;
				else
					statusLabel.Text = "Unknown error";

			}
		}

		/// <summary>
		/// Handle the Quit event of the ProgressManager object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pm_QuitPresentation(object sender, PresentationEventArgs e)
		{
		}

		/// <summary>
		/// The progress bar keeps its default range of 0 to 100, so PercentageCompleted outside
		/// that range makes setting Value throw ArgumentOutOfRangeException.
		/// </summary>
		private void pm_Changed(object sender, PresentationEventArgs e)
		{
			// Update the progress bar
			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;

			// Update the status label
			statusLabel.Text = e.ProgressManager.GetCurrentTask().Description;
		}

		/// <summary>
		/// Handle the AddTask event of the Task provider
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
		{
			// Add the task to the ProgressManager object so we can retrieve it from the ProgressManagerPage
			_pm.AddTask(e.Task);
		}

		/// <summary>
		/// Handles the KillTask event of the Task provider
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
		{
			// Remove the task from the ProgressManager
			_pm.RemoveTask(e.Task);
		}

		/// <summary>
		/// The timer is stopped before GotoPage, so one success causes only one navigation. The
		/// flag is then cleared for the next print.
		/// </summary>
		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			// Check to see if an event from the DeviceObject has arrived. If so, go to the selection page.
			if (_resultReceived == true)
			{
				// Turn off the timer
				resultTimer.Enabled = false;

				// Go to the selection page
				Wizard.GotoPage("SelectPage2");

				// Reset flag
				_resultReceived = false;
			}
		}

		/// <summary>
		/// Method to setup the task objects for this page
		/// </summary>
		private void TaskInit()
		{
			// Register for events			
			Globals.gobjDevice.ResultEvent +=new AsyncResultEventHandler(gobjDevice_AsyncResultEvent);
			_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			// These are attached after the device handler, so if _pm is null the device handler is
			// already added when this throws.
			_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);

			// Tell the ProgressManager this is a Private Task Load
			// so it does not do any processing on the private tasks.
			// Instead it will defer this to the events
			_pm.PrivateProgress = true;
		}

		/// <summary>
		/// Method to remove the task objects for this page
		/// </summary>
		private void TaskCleanup() 
		{
			// Abort runs only when tasks are registered. The removals below match TaskInit's
			// delegates, and removing one that is absent does nothing, so repeated calls are
			// harmless.
			if (_pm != null)
			{
				// Cancel all of the registered tasks so the ProgressManager
				// doesn't get overloaded the next time this page is visited.
				if (_pm.CountTask > 0)
					_pm.Abort();

				Globals.gobjDevice.ResultEvent -=new AsyncResultEventHandler(gobjDevice_AsyncResultEvent);

				// Notify that the Private Task Load is finished
				_pm.PrivateProgress = false;

				// Unregister				
				_pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}		
	}
}
