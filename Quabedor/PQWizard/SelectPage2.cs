/*
 * Lets the user pick one label from the second test batch, sends that choice to the printer
 * through Globals.gobjDevice.SetValues, and moves to FinishedPage once the printer reports
 * success. Load fills the list, and LabelSelected and OnSetActive keep Next off until a real label
 * is chosen. OnWizardNext starts the apply step. The printer's answer arrives in
 * gobjDevice_AsyncResultEvent, which only sets _resultReceived, and resultTimer_Tick polls that
 * flag to make the page change. TaskInit attaches handlers to the shared device and
 * ProgressManager, and TaskCleanup detaches them; TaskCleanup runs before every TaskInit so that
 * no handler is ever registered twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Help;

namespace Quabedor.PQWizard
{
	public class SelectPage2 : InteriorWizardPage
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.ComboBox cboSelection;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox errorGroupBox;
		/// <summary>
		/// Polls _resultReceived. Its Interval is never set, so it ticks at the Windows Forms
		/// default of 100 ms. It runs only from OnWizardNext until navigation, a failure result or
		/// Back.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Label statusLabel;

		/// <summary>
		/// Shared ProgressManager, assigned once in Load. If GetInstance failed there it stays
		/// null, and TaskCleanup then does nothing.
		/// </summary>
		private ProgressManager _pm = null;
		/// <summary>
		/// Set only by a successful device result and cleared before each apply and after
		/// navigation. The timer, not the result handler, acts on it.
		/// </summary>
		private bool _resultReceived = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectPage2()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// TaskCleanup below runs whether or not disposing is true. This always removes the
			// handlers held by the global device and the shared ProgressManager, which would
			// otherwise keep this page reachable after it is gone.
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
			this.cboSelection = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.errorGroupBox = new System.Windows.Forms.GroupBox();
			this.statusProgressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.resultTimer = new System.Windows.Forms.Timer(this.components);
			this.errorGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Select the Best Label";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Text = "Select the label with the best print quality from the list.";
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
			// cboSelection
			// 
			this.cboSelection.Location = new System.Drawing.Point(176, 112);
			this.cboSelection.Name = "cboSelection";
			this.cboSelection.Size = new System.Drawing.Size(168, 21);
			this.cboSelection.TabIndex = 18;
			this.cboSelection.SelectedIndexChanged += new System.EventHandler(this.LabelSelected);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(176, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 19;
			this.label1.Text = "Select the best label";
			// 
			// errorGroupBox
			// 
			this.errorGroupBox.Controls.Add(this.statusProgressBar);
			this.errorGroupBox.Controls.Add(this.statusLabel);
			this.errorGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.errorGroupBox.Location = new System.Drawing.Point(32, 144);
			this.errorGroupBox.Name = "errorGroupBox";
			this.errorGroupBox.Size = new System.Drawing.Size(464, 88);
			this.errorGroupBox.TabIndex = 20;
			this.errorGroupBox.TabStop = false;
			this.errorGroupBox.Text = "Status";
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Location = new System.Drawing.Point(16, 18);
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new System.Drawing.Size(432, 24);
			this.statusProgressBar.Step = 1;
			this.statusProgressBar.TabIndex = 3;
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(16, 50);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(432, 30);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// resultTimer
			// 
			this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
			// 
			// SelectPage2
			// 
			this.Controls.Add(this.errorGroupBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboSelection);
			this.Name = "SelectPage2";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(576, 272);
			this.Load += new System.EventHandler(this.SelectPage2_Load);
			this.Enter += new System.EventHandler(this.SelectPage2_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.cboSelection, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.errorGroupBox, 0);
			this.errorGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Index 0 is the placeholder and indices 1..N are "Label 1".."Label N", so a selected
		/// index equals the label number. For example, LabelsInBatch2 = 4 gives five items, and
		/// index 3 is "Label 3". Setting SelectedIndex to 0 raises SelectedIndexChanged, so
		/// LabelSelected sets the buttons right away. If anything in the try throws, the error is
		/// shown and only the placeholder is listed with SelectedIndex left at -1.
		/// </summary>
		private void SelectPage2_Load(object sender, System.EventArgs e)
		{
			// Populate the dropdown with the first item
			cboSelection.Items.Add("(No selection)");

			try {

				// Grab an instance of the ProgressManager
				_pm = ProgressManager.GetInstance();

				// Populate the control with the batch 2 items
				for (int i = 1; i <= Globals.gobjDevice.LabelsInBatch2; i++) {

					// Add the item
					cboSelection.Items.Add("Label " + Convert.ToString(i));
				}

				// Set the default selection
				cboSelection.SelectedIndex = 0;

			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error (" + ex.Message + ") when loading the label list.", "Error") ;
			}
		}

		/// <summary>
		/// The test is "greater than 0", so both the placeholder (0) and no selection (-1) keep
		/// Next off.
		/// </summary>
		private void LabelSelected(object sender, System.EventArgs e)
		{			
			// Turn Next button on/off depending upon item selection
			if (cboSelection.SelectedIndex > 0) {
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Help);
			} else {
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Help);
			}
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive()) return false;

			// Next starts off on each activation. SelectPage2_Enter turns it back on if a label is
			// still selected from an earlier visit.
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Help);

			return true;
		}

		protected override bool OnKillActive()
		{
			TaskCleanup();

			// Validate returns false when a control's Validating handler cancels, and that value
			// becomes this page's answer.
			return Validate();
		}
		
		/// <summary>
		/// Next is offered only for an index of 1 or more, so the stored value and the value passed
		/// to SetValues are always a real label number. The method returns null; resultTimer_Tick
		/// makes the move to FinishedPage after success.
		/// </summary>
		protected override string OnWizardNext()
		{
			TaskCleanup();

			// Store selection in the Global object
			Globals.TestPrint2SelectedIndex = cboSelection.SelectedIndex;

			// Wait before the finish page comes up so it doesn't look like it happens automatically
			try {
				// Prime the results timer
				_resultReceived = false;
				// The flag is cleared and the timer started before SetValues runs. An old success
				// therefore cannot trigger navigation, and a result raised during the call itself
				// is still seen on the next tick.
				resultTimer.Enabled = true;

				// Set the cursor to a wait state so the user knows that something is going on
				Cursor = Cursors.WaitCursor;
				// Setting the wizard's cursor as well shows the wait state over the whole wizard
				// window, not just this page.
				Wizard.Cursor = Cursors.WaitCursor;

				// Set up the progress task objects
				TaskCleanup();
				// Because += on an event adds duplicates, skipping this cleanup would make a
				// second press of Next run gobjDevice_AsyncResultEvent twice per result. If _pm is
				// null, TaskInit throws before SetValues, and the catch below reports it.
				TaskInit();

				// Set selected label as values in the printer
				Globals.gobjDevice.SetValues(Globals.TestPrint2SelectedIndex);

			}
			catch (Exception ex)
			{
				// An error occured setting values in the printer

				// Restore the cursor to default state
				Cursor = Cursors.Default;
				Wizard.Cursor = Cursors.Default;

				MessageBox.Show(this, "Error (" + ex.Message + ") when applying value in the printer.", "Error") ;
			}

			return null;
		}
		
		protected override string OnWizardBack()
		{
			TaskCleanup();
			// Stopping the timer means a success that arrives after the user went back cannot jump
			// to FinishedPage.
			resultTimer.Enabled = false;

			return "TestPrintPage2";
		}

		protected override void OnWizardHelp()
		{
			// Show help for the page
			try {
				HelpManager.ShowHelp("determining_best_labels.htm");
			} 
			catch(Exception ex)
			{
				// A help failure is shown in a dialog instead of escaping from the wizard's Help
				// handler.
				MessageBox.Show(this, string.Format("Unable to load help.\n{0}", ex.Message ),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error) ;
			}
		}

		private void SelectPage2_Enter(object sender, System.EventArgs e)
		{
			// Refresh the buttons as it doesn't seem to do this automatically
			LabelSelected(sender, e);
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
			// On success only Next is offered while the timer navigates. On failure only Back is
			// offered, the timer is stopped so no page change follows, and the error text stays in
			// statusLabel.
			Wizard.Cursor = Cursors.Default;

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
					statusLabel.Text = e.Exception.Message;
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
		/// The progress bar keeps its default range of 0 to 100, so PercentageCompleted must stay
		/// within it or setting Value throws ArgumentOutOfRangeException.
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
		/// Stopping the timer before GotoPage ensures one success leads to exactly one navigation.
		/// </summary>
		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			// Check to see if an event from the DeviceObject has arrived. If so, go to the finish page.
			if (_resultReceived == true)
			{
				// Turn off the timer
				resultTimer.Enabled = false;

				// Reset flag
				_resultReceived = false;

				// Go to the finish page
				Wizard.GotoPage("FinishedPage");
			}
		}

		/// <summary>
		/// Method to setup the task objects for this page
		/// </summary>
		private void TaskInit()
		{
			// Register for events
			_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
			
			// The ProgressManager handlers are attached first, so with a null _pm this method
			// throws before the device handler is added.
			Globals.gobjDevice.ResultEvent +=new AsyncResultEventHandler(gobjDevice_AsyncResultEvent);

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
			// Delegates for the same method and instance compare equal, so the new delegates below
			// remove the ones TaskInit added. Removing a handler that is not attached does
			// nothing, so this method can run any number of times.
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
