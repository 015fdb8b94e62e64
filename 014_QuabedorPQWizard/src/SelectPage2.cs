/*
 * Lets the user choose the best-printed label from a test batch, then sends that choice to the
 * printer and waits for the result. Load fills the combo box with a placeholder followed by one
 * entry per label, and LabelSelected enables Next only for a real label. OnWizardNext stores the
 * index, subscribes to the shared progress manager and the device result event through TaskInit,
 * and calls SetValues. The result handler sets a flag that resultTimer polls before going to
 * FinishedPage. TaskCleanup detaches those handlers when the page is left or disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.PQWizard {
	/// <summary>
	/// Summary description for SelectPage2.
	/// </summary>
	public class SelectPage2 : Quabedor.WizardTemplate.InteriorWizardPage {
		private Quabedor.Shared.Progress.ProgressManager _pm;
		/// <summary>
		/// Set by the result handler on success; read and cleared by resultTimer_Tick, which does
		/// the page change.
		/// </summary>
		private bool _resultReceived;

		#region Windows Forms Designer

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
		private System.Windows.Forms.Timer resultTimer;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Label statusLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public SelectPage2() {
			// This call is required by the Windows Form Designer.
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
			// Runs even when not disposing, so the shared progress manager and device stop calling
			// back into this page; it does nothing if _pm was never obtained.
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
			this.errorGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.statusProgressBar,
            this.statusLabel});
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
		#endregion

		#region WindowsFormEventHandlers

		private void SelectPage2_Load(object sender, System.EventArgs e) {
			// The placeholder takes index 0, so label n sits at index n. With LabelsInBatch2 = 3,
			// the items are the placeholder and Label 1 to Label 3, at indices 0 to 3.
			cboSelection.Items.Add("(No selection)");
			try {
				_pm = Quabedor.Shared.Progress.ProgressManager.GetInstance();
				// populate selection box
				for (int i = 1; i <= Globals.gobjDevice.LabelsInBatch2; ++i) {
					cboSelection.Items.Add("Label " + i);
				}
				// Selecting index 0 raises SelectedIndexChanged, so LabelSelected starts with Next
				// disabled.
				cboSelection.SelectedIndex = 0;
			} catch (Exception ex) {
				MessageBox.Show(this, "Error (" + ex.Message + ") when reading the labels from the printer.", "Error");
			}
		}

		private void LabelSelected(object sender, System.EventArgs e) {
			// Index 0 is the placeholder, so only index 1 or higher offers Next.
			if (cboSelection.SelectedIndex > 0) {
				Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back | Quabedor.WizardTemplate.WizardButton.Next | Quabedor.WizardTemplate.WizardButton.Help);
			} else {
				Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back | Quabedor.WizardTemplate.WizardButton.Help);
			}
		}

		#endregion

		#region InteriorPageCode

        protected override bool OnSetActive() {
			if (!base.OnSetActive()) {
				return false;
			}
			// Next stays off on each activation until Enter calls LabelSelected to check the
			// current choice.
			Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back | Quabedor.WizardTemplate.WizardButton.Help);

			return true;
		}

		protected override bool OnKillActive() {
			TaskCleanup();
			return this.Validate();
		}

		protected override string OnWizardNext() {
			TaskCleanup();
			// Because of the placeholder, this combo index equals the label number.
			Globals.TestPrint2SelectedIndex = cboSelection.SelectedIndex;
			try {
				// apply the value in the printer
				_resultReceived = false;
				// The timer starts before the request so it is already polling when a result
				// arrives.
				resultTimer.Enabled = true;
				this.Cursor = Cursors.WaitCursor;
				Wizard.Cursor = Cursors.WaitCursor;
				// Removing any handlers from an earlier attempt before TaskInit keeps each event
				// subscribed once, so the result handler cannot fire twice.
				TaskCleanup();
				TaskInit();
				Globals.gobjDevice.SetValues(Globals.TestPrint2SelectedIndex);
			} catch (Exception ex) {
				this.Cursor = Cursors.Default;
				Wizard.Cursor = Cursors.Default;
				MessageBox.Show(this, "Error (" + ex.Message + ") when applying value in the printer.", "Error");
			}
			// Returning null keeps the wizard on this page; resultTimer_Tick moves on once the
			// result arrives.
			return null;
		}
		
		protected override string OnWizardBack() {
			TaskCleanup();
			resultTimer.Enabled = false;
			return "TestPrintPage2";
		}

		protected override void OnWizardHelp() {
			try {
				Quabedor.Shared.Help.HelpManager.ShowHelp("determining_best_labels.htm");
			} catch(System.Exception e) {
				MessageBox.Show(this, String.Format("Unable to load help.\n{0}", e.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region GobjEvents

		private delegate void AsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e);
		private void SelectPage2_Enter(object sender, System.EventArgs e) {
			LabelSelected(sender, e);
		}

		private void gobjDevice_AsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e) {
			// The device can raise its result on another thread, so the call is re-posted to the
			// UI thread first.
			if (this.InvokeRequired) {
				AsyncResultEvent m = new AsyncResultEvent(gobjDevice_AsyncResultEvent);
				this.BeginInvoke(m, new object[] {sender, e});
				return;
			}
			this.Cursor = Cursors.Default;
			Wizard.Cursor = Cursors.Default;
			if (e.Result) {
				// On success only Next remains. On failure the timer is stopped and only Back
				// remains, with the reason shown in statusLabel.
				Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Next);
				_resultReceived = true;
			} else {
				resultTimer.Enabled = false;
				Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
				if (e.Exception != null) {
					statusLabel.Text = e.Exception.Message;
				} else {
					statusLabel.Text = "Unknown error";
				}
			}
		}

		#endregion

		#region ProgressBar Event Handlers
		private delegate void Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e);
		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e) {
		}

		private void pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e) {
			// Marshalled to the UI thread in the same way as the result handler, because it
			// updates controls.
			if (this.InvokeRequired) {
				Changed m = new Changed(pm_Changed);
				this.BeginInvoke(m, new object[] {sender, e});
				return;
			}
			this.statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
			statusLabel.Text = e.ProgressManager.GetCurrentTask().Description;
		}

		private void _prov_AddTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e) {
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, Quabedor.Shared.Progress.ProgressProviderEventArgs e) {
			_pm.RemoveTask(e.Task);
		}
		#endregion

		private void resultTimer_Tick(object sender, System.EventArgs e) {
			// The flag is cleared together with the timer, so the page change happens only once
			// per result.
			if (_resultReceived) {
				resultTimer.Enabled = false;
				_resultReceived = false;
				Wizard.GotoPage("FinishedPage");
			}
		}

		private void TaskInit() {
			_pm.QuitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			_pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
			Globals.gobjDevice.ResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_AsyncResultEvent);
			_pm.PrivateProgress = true;
		}

		private void TaskCleanup() {
			if (_pm != null) {
				// Abort is called only while the manager still has tasks.
				if (_pm.CountTask > 0) {
					_pm.Abort();
				}
				// A new delegate to the same method on this instance equals the one added in
				// TaskInit, so this removes that subscription.
				Globals.gobjDevice.ResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(gobjDevice_AsyncResultEvent);
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
	}
}
