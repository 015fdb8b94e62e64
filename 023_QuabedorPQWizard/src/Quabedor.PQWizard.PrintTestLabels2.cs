/*
 * Wizard page that sends a test-label print command to the shared device in Globals and shows its
 * progress. On Enter it reads Globals.LastPage to choose between printing the starting labels
 * (command option 1) and printing the option chosen on the SelectTheBestLabel page. Before
 * printing, it subscribes to the device's result event and to the shared ProgressManager's events.
 * Device results and progress events may arrive on another thread, so they are re-posted to the UI
 * thread; there they set the wizard buttons, update Globals.PrintCycle and copy the printer
 * options. TaskCleanup aborts pending progress tasks and detaches those handlers; it runs on
 * leaving the page, on Next and on disposal, matching the subscriptions made on Enter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Quabedor.WizardTemplate;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;
using Quabedor.Shared.AppCfg;


namespace Quabedor.PQWizard
{
	public class PrintTestLabels2 : Quabedor.WizardTemplate.InteriorWizardPage
	{
		/// <summary>
		/// Name of the page this one was entered from, remembered on Enter so Globals.LastPage can
		/// be written back when it equals m_NextPage.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";
		/// <summary>
		/// Shared ProgressManager from ProgressManager.GetInstance. It stays null until the
		/// PrintTestLabels branch of Enter assigns it, which is why TaskCleanup checks for null.
		/// </summary>
		private Quabedor.Shared.Progress.ProgressManager _pm;
		/// <summary>
		/// Set to true by the device result handler on success and cleared by resultTimer_Tick;
		/// every print call resets it to false before sending.
		/// </summary>
		private bool _resultReceived;

		/// <summary>
		/// Delegate types matching the handlers below, used with BeginInvoke to run a handler again
		/// on the control's UI thread.
		/// </summary>
		private delegate void PQWAsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e);
		private delegate void QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e);
		private delegate void Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e);

		
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox statusGroupBox;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Label lblPrinitngLabels;
		/// <summary>
		/// Started whenever a print command is sent and again after a failed result; its Tick stops
		/// it once _resultReceived is set.
		/// </summary>
		private System.Windows.Forms.Timer resultTimer;

		public PrintTestLabels2()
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
			}
			// Runs for both values of disposing, so the page's subscriptions on the shared device
			// and ProgressManager are removed before the base class disposes.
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
			this.resultTimer = new System.Windows.Forms.Timer(this.components);
			this.lblPrinitngLabels = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.statusGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Print Test Labels";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "To print the first set of test labels, click the Print Test Labels button.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(520, 4);
			// 
			// m_headerSeparator
			// 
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
			this.checkBox8.Size = new System.Drawing.Size(104, 24);
			this.checkBox8.TabIndex = 0;
			// 
			// checkBox7
			// 
			this.checkBox7.Location = new System.Drawing.Point(0, 0);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(104, 24);
			this.checkBox7.TabIndex = 0;
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(0, 0);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(104, 24);
			this.checkBox3.TabIndex = 0;
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(0, 0);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(104, 24);
			this.checkBox2.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(0, 0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(104, 24);
			this.checkBox1.TabIndex = 0;
			// 
			// statusGroupBox
			// 
			this.statusGroupBox.Controls.Add(this.lblPrinitngLabels);
			this.statusGroupBox.Controls.Add(this.statusProgressBar);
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
			// resultTimer
			// 
			this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
			// 
			// lblPrinitngLabels
			// 
			this.lblPrinitngLabels.AutoSize = true;
			this.lblPrinitngLabels.Location = new System.Drawing.Point(161, 55);
			this.lblPrinitngLabels.Name = "lblPrinitngLabels";
			this.lblPrinitngLabels.Size = new System.Drawing.Size(81, 13);
			this.lblPrinitngLabels.TabIndex = 17;
			this.lblPrinitngLabels.Text = "Printing labels...";
			// 
			// PrintTestLabels2
			// 
			this.Controls.Add(this.statusGroupBox);
			this.Name = "PrintTestLabels2";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(576, 272);
			this.Load += new System.EventHandler(this.PrintTestLabels2_Load);
			this.Enter += new System.EventHandler(this.PrintTestLabels2_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.statusGroupBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.statusGroupBox.ResumeLayout(false);
			this.statusGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void PrintTestLabels2_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Only Cancel is offered while printing; the result handler later enables Back, or
				// Next and Help.
				base.Wizard.SetWizardButtons(WizardButton.Cancel);
				// Unless this page's own name is in LastPage, a new LastPage value is stored in
				// m_LastPage. When LastPage equals m_NextPage (initially empty), the stored name
				// is put back into Globals.LastPage instead.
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
				// Coming back from SelectTheBestLabel: reuses the _pm assigned on an earlier visit
				// and prints the option held in Globals.PQWizardCommandOption.
				if (Globals.LastPage == "SelectTheBestLabel")
				{
					Globals.gobjDevice.PrintQualityWizardResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_PQWAsyncResultEvent);
					this._pm.QuitPresentation +=  new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
					this._pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
					this._pm.PrivateProgress = true; 
					PQWizardPrintLabels();
				}
				// First arrival from PrintTestLabels: localizes the texts, fetches the
				// ProgressManager, subscribes and prints the starting labels.
				if (Globals.LastPage == "PrintTestLabels")
				{
					try
                    {
						m_subtitleLabel.Hide();
						m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("PTLWizard_MsgTitle_PTLW");
						lblPrinitngLabels.Text = Quabedor.Shared.AppCfg.Globals.GetString("PQWizard_Label_Printing");
						statusGroupBox.Text = Quabedor.Shared.AppCfg.Globals.GetString("FontImageAPW_ListGrid_Status");
						// The manager must be fetched before the subscriptions below, because they
						// attach to its events.
						_pm = Quabedor.Shared.Progress.ProgressManager.GetInstance();
						this._pm.PrivateProgress = true;
						Globals.gobjDevice.PrintQualityWizardResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_PQWAsyncResultEvent);
						this._pm.QuitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
						this._pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
						PQWizardPrintLabels();
					}
                    catch (Exception)
                    {
						// Leaves Back as the only button, then rethrows so the outer catch shows
						// the error box.
						base.Wizard.SetWizardButtons(WizardButton.Back);
						throw;
                    }					
				}
			}
			catch (Exception)
			{
				// A failure in either branch ends here and is reported as the generic localized
				// print error; the exception text itself is not shown.
				CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", (Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK")));
			}
		}

		/// <summary>
		/// Copies the user's label choice to the device, clears _resultReceived, starts resultTimer
		/// and limits the buttons to Cancel, then picks the command from LastPage. Exceptions go
		/// back to the caller, the Enter handler.
		/// </summary>
		private void PQWizardPrintLabels()
		{
			try
			{
				Globals.gobjDevice.PQWizardUserSelectedLabelOption = Globals.PQWizardUserSelectedLabelOption;
				_resultReceived = false;
				resultTimer.Enabled = true;
				base.Wizard.SetWizardButtons(WizardButton.Cancel);
				// For example, LastPage "PrintTestLabels" prints option 1; any other value prints
				// whatever PQWizardCommandOption holds.
				if (Globals.LastPage == "PrintTestLabels")
				{
					PrintStartTestLabels();
				}
				else
				{
					PrintSelectedTestLabelOption(Globals.PQWizardCommandOption);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void PrintTestLabels2_Load(object sender, System.EventArgs e)
		{
            // Buttons are limited to Cancel as soon as the page loads; Enter repeats this.
            base.Wizard.SetWizardButtons(WizardButton.Cancel);
		}

		/// <summary>
		/// Alternative Changed handler that shows the current task's description as is. Off the UI
		/// thread it re-posts to pm_Changed, not to itself.
		/// </summary>
		private void _pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
            if (InvokeRequired)
            {
                BeginInvoke(new Changed(this.pm_Changed), new object[] { sender, e });
                return;
            }
			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
			lblPrinitngLabels.Text = e.ProgressManager.GetCurrentTask().Description;
		}
		/// <summary>
		/// Off the UI thread it queues pm_QuitPresentation and then sets the buttons from
		/// PQWizardPrinterOptions: null or empty gives Back plus the error box, any other value
		/// gives Back and Next. On the UI thread it fills the bar and shows the localized finished
		/// text.
		/// </summary>
		private void _pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
            if (InvokeRequired)
            {
                BeginInvoke(new QuitPresentation(this.pm_QuitPresentation), new object[] { sender, e });
				if (Globals.PQWizardPrinterOptions == null || Globals.PQWizardPrinterOptions == "")
				{
					base.Wizard.SetWizardButtons(WizardButton.Back);
					CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", (Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK")));
				}
				else
				{
					base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}

                return;
            }            
			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
			lblPrinitngLabels.Text = Quabedor.Shared.AppCfg.Globals.GetString("ESW_Download_DownloadFinished");
		}

		private void cmdPrintTestLabels2_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Adds nothing to the base check; button setup happens in Load and Enter.
		/// </summary>
		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			return true;
		}
		/// <summary>
		/// Detaches through TaskCleanup and then once more explicitly; removing a delegate that is
		/// no longer subscribed has no effect. After clearing PrivateProgress, it returns
		/// Validate's result.
		/// </summary>
		protected override bool OnKillActive()
		{
			TaskCleanup();
			Globals.gobjDevice.PrintQualityWizardResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_PQWAsyncResultEvent);
			this._pm.QuitPresentation -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
			this._pm.Changed -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
			this._pm.PrivateProgress = false;
			bool bValidated = this.Validate();

			return (bValidated);
		}
		/// <summary>
		/// Stores this page's name as LastPage so the next page can see where it came from.
		/// </summary>
		protected override string OnWizardNext()
		{
			TaskCleanup();
			Globals.LastPage = this.Name;
			return "SelectTheBestLabel";
		}
		/// <summary>
		/// Back always returns to the PrintTestLabels page.
		/// </summary>
		protected override string OnWizardBack()
		{
			return "PrintTestLabels";
		}
		/// <summary>
		/// Sets command option 1 in Globals and on the device, then prints label 1. Exceptions are
		/// rethrown to the caller.
		/// </summary>
		public void PrintStartTestLabels()
		{
			try
			{
				_resultReceived = false;
				resultTimer.Enabled = true;
				Globals.PQWizardCommandOption = 1;
				Globals.gobjDevice.PQWizardCommandOption = Globals.PQWizardCommandOption;
				Globals.gobjDevice.PrintSelectedTestLabel(1);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// The device receives Globals.PQWizardCommandOption rather than the argument; Enter passes
		/// that same global, so both agree there.
		/// </summary>
		public void PrintSelectedTestLabelOption(int option)
		{
			try
			{
				_resultReceived = false;
				resultTimer.Enabled = true;
				Globals.gobjDevice.PQWizardCommandOption = Globals.PQWizardCommandOption;
				Globals.gobjDevice.PrintSelectedTestLabel(option);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Handles the device's asynchronous print result, first re-posting itself to the UI thread
		/// when called from another thread.
		/// </summary>
		private void gobjDevice_PQWAsyncResultEvent(object sender, Quabedor.Shared.Async.AsyncResultEventArgs e)
		{
            if (InvokeRequired)
            {
				BeginInvoke(new PQWAsyncResultEvent(this.gobjDevice_PQWAsyncResultEvent), new object[] { sender, e });
                return;
            }
            this.Cursor = Cursors.Default;
            this.Wizard.Cursor = Cursors.Default;
			// On success the printer options are copied from the device to Globals. A null or
			// empty string still counts as a failure: error box, Back only, PrintCycle reset to 0
			// and progress aborted. Any other string increments PrintCycle and enables Next and
			// Help.
			if (e.Result == true)
			{
				_resultReceived = true;
				Globals.PQWizardPrinterOptions = Globals.gobjDevice.PQWizardPrinterOptions;
				if (Globals.PQWizardPrinterOptions != null)
                {
					if (Globals.PQWizardPrinterOptions == "")
                    {
						CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", (Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK")));
						base.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
						Globals.PrintCycle = 0;
						this._pm.Abort();
					}
					else
					{
						Globals.PrintCycle++;
						base.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Help);
					}
				}
				else
				{
					CustomMessageBox1.ShowBox(this, Quabedor.Shared.AppCfg.Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), "error", (Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK")));
					base.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
					Globals.PrintCycle = 0;
					this._pm.Abort();
				}
			}
			else
			{
                // A failed result restarts the timer, leaves only Back and resets PrintCycle to 0.
                resultTimer.Enabled = true; 
				base.Wizard.SetWizardButtons(Quabedor.WizardTemplate.WizardButton.Back);
                Globals.PrintCycle = 0;
                if (e.Exception != null)
                {
                    // Three messages are matched exactly and one by substring, each replaced with
                    // localized text; any other message is shown as is. For example, "Port failed
                    // to open" becomes the Port_Failed_To_Open_Exception string.
                    string errorMessage = e.Exception.Message;
                    if (errorMessage == "Device is not responding.")
                        errorMessage = Quabedor.Shared.AppCfg.Globals.GetString("CommandExceptions_DeviceIsNotResponding");
                    else if (errorMessage == "Cannot connect to printer")
                        errorMessage = Quabedor.Shared.AppCfg.Globals.GetString("CommandException_ConnectionException");
                    else if (errorMessage == "Port failed to open")
                        errorMessage = Quabedor.Shared.AppCfg.Globals.GetString("Port_Failed_To_Open_Exception");
                    else if (errorMessage.Contains("Error printing test label"))
                        errorMessage = Quabedor.Shared.AppCfg.Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng");
                    CustomMessageBox1.ShowBox(this, errorMessage, Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
                }
			}
		}

		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
            if (InvokeRequired)
            {
                BeginInvoke(new QuitPresentation(this.pm_QuitPresentation), new object[] { sender, e });
                return;
            }            
			// Only the progress bar is updated here; the label text is left unchanged.
			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
		}
		private void pm_Changed(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{
            if (InvokeRequired)
            {
                BeginInvoke(new Changed(this.pm_Changed), new object[] { sender, e });
                return;
            }           
			statusProgressBar.Value = e.ProgressManager.PercentageCompleted;
			// The label is replaced only when the description is exactly "Printing label"; any
			// other task leaves it as it was.
			if (e.ProgressManager.GetCurrentTask().Description == "Printing label")
				lblPrinitngLabels.Text = Quabedor.Shared.AppCfg.Globals.GetString("PQWizard_Label_Printing");
		}
		/// <summary>
		/// Passes a provider's task to the shared ProgressManager so that it counts toward the
		/// shown progress.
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
		/// Once the result has arrived, stops the timer and clears the flag for the next print.
		/// </summary>
		private void resultTimer_Tick(object sender, System.EventArgs e)
		{
			if (_resultReceived == true)
			{
				resultTimer.Enabled = false;
				_resultReceived = false;
			}      
		}
		#region Cleanup
		/// <summary>
		/// Makes the same subscriptions as Enter, plus PrivateProgress; TaskCleanup undoes them.
		/// </summary>
		private void TaskInit()
		{
			Globals.gobjDevice.PrintQualityWizardResultEvent += new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_PQWAsyncResultEvent);
			this._pm.QuitPresentation +=  new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
			this._pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
			this._pm.PrivateProgress = true; 
		}
		/// <summary>
		/// Aborts pending tasks when CountTask is above 0, detaches the handlers and clears
		/// PrivateProgress. It does nothing while _pm is null, and it can be called repeatedly.
		/// </summary>
		private void TaskCleanup()
		{
			if (_pm != null)
			{
				if (_pm.CountTask > 0)
					_pm.Abort();
				Globals.gobjDevice.PrintQualityWizardResultEvent -= new Quabedor.Shared.Async.AsyncResultEventHandler(this.gobjDevice_PQWAsyncResultEvent);
				this._pm.PrivateProgress = false;
				this._pm.QuitPresentation -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
				this._pm.Changed -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
			}
		}
		#endregion
	}
}
