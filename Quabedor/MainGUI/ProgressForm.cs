/*
 * Shows a progress dialog for a ProgressManager and ends it when the manager says so. The
 * constructor subscribes to the manager's Changed and QuitPresentation events. Load scales both
 * bars to 0–100 and fills them from the manager. Each Changed event refreshes the bars and maps
 * the current task's description to a localized label. QuitPresentation unsubscribes and closes
 * the form. Handlers that can be raised off the UI thread, and Dispose, post themselves back to
 * the form with BeginInvoke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Shared.AppCfg;

namespace Quabedor.MainGUI
{
	public class ProgressForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
	
		/// <summary>
		/// Matches pm_Changed's signature so that handler can post itself to the UI thread.
		/// </summary>
		private delegate void Changed(object sender, PresentationEventArgs e);

		/// <summary>
		/// Matches Dispose(bool) so disposal requested from another thread can be posted to the UI
		/// thread.
		/// </summary>
		private delegate void DisposeIR(bool b);

		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
		/// <summary>
		/// Holds the current task's percentage, but Load and every Changed event set it invisible.
		/// </summary>
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;

		/// <summary>
		/// Both subscriptions stay until pm_QuitPresentation removes them, so the manager holds a
		/// reference to this form until then.
		/// </summary>
		public ProgressForm(ProgressManager pm)
		{
			InitializeComponent();
	
			ultraLabel1.Text = Globals.GetString("General_String_Wait");
			_pm = pm;
			pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Off the UI thread, disposal is queued and this call returns at once, so the form
				// is not yet disposed when the caller continues.
				if(this.InvokeRequired)
				{
					DisposeIR de = new DisposeIR(Dispose);
					this.BeginInvoke(de, new object[]{disposing});
					return;
				}
				base.Dispose (disposing);
				if(components != null)
					components.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressForm));
			this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraProgressBar2 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// ultraProgressBar1
			// 
			this.ultraProgressBar1.AccessibleDescription = resources.GetString("ultraProgressBar1.AccessibleDescription");
			this.ultraProgressBar1.AccessibleName = resources.GetString("ultraProgressBar1.AccessibleName");
			this.ultraProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraProgressBar1.Anchor")));
			this.ultraProgressBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraProgressBar1.BackgroundImage")));
			this.ultraProgressBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraProgressBar1.Dock")));
			this.ultraProgressBar1.Enabled = ((bool)(resources.GetObject("ultraProgressBar1.Enabled")));
			this.ultraProgressBar1.Font = ((System.Drawing.Font)(resources.GetObject("ultraProgressBar1.Font")));
			this.ultraProgressBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraProgressBar1.ImeMode")));
			this.ultraProgressBar1.Location = ((System.Drawing.Point)(resources.GetObject("ultraProgressBar1.Location")));
			this.ultraProgressBar1.Name = "ultraProgressBar1";
			this.ultraProgressBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraProgressBar1.RightToLeft")));
			this.ultraProgressBar1.Size = ((System.Drawing.Size)(resources.GetObject("ultraProgressBar1.Size")));
			this.ultraProgressBar1.TabIndex = ((int)(resources.GetObject("ultraProgressBar1.TabIndex")));
			this.ultraProgressBar1.Text = resources.GetString("ultraProgressBar1.Text");
			this.ultraProgressBar1.Visible = ((bool)(resources.GetObject("ultraProgressBar1.Visible")));
			// 
			// ultraProgressBar2
			// 
			this.ultraProgressBar2.AccessibleDescription = resources.GetString("ultraProgressBar2.AccessibleDescription");
			this.ultraProgressBar2.AccessibleName = resources.GetString("ultraProgressBar2.AccessibleName");
			this.ultraProgressBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraProgressBar2.Anchor")));
			this.ultraProgressBar2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraProgressBar2.BackgroundImage")));
			this.ultraProgressBar2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraProgressBar2.Dock")));
			this.ultraProgressBar2.Enabled = ((bool)(resources.GetObject("ultraProgressBar2.Enabled")));
			this.ultraProgressBar2.Font = ((System.Drawing.Font)(resources.GetObject("ultraProgressBar2.Font")));
			this.ultraProgressBar2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraProgressBar2.ImeMode")));
			this.ultraProgressBar2.Location = ((System.Drawing.Point)(resources.GetObject("ultraProgressBar2.Location")));
			this.ultraProgressBar2.Name = "ultraProgressBar2";
			this.ultraProgressBar2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraProgressBar2.RightToLeft")));
			this.ultraProgressBar2.Size = ((System.Drawing.Size)(resources.GetObject("ultraProgressBar2.Size")));
			this.ultraProgressBar2.TabIndex = ((int)(resources.GetObject("ultraProgressBar2.TabIndex")));
			this.ultraProgressBar2.Text = resources.GetString("ultraProgressBar2.Text");
			this.ultraProgressBar2.Visible = ((bool)(resources.GetObject("ultraProgressBar2.Visible")));
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AccessibleDescription = resources.GetString("ultraLabel1.AccessibleDescription");
			this.ultraLabel1.AccessibleName = resources.GetString("ultraLabel1.AccessibleName");
			this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel1.Anchor")));
			this.ultraLabel1.AutoSize = ((bool)(resources.GetObject("ultraLabel1.AutoSize")));
			this.ultraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel1.BackgroundImage")));
			this.ultraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel1.Dock")));
			this.ultraLabel1.Enabled = ((bool)(resources.GetObject("ultraLabel1.Enabled")));
			this.ultraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel1.Font")));
			this.ultraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel1.ImeMode")));
			this.ultraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel1.Location")));
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel1.RightToLeft")));
			this.ultraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel1.Size")));
			this.ultraLabel1.TabIndex = ((int)(resources.GetObject("ultraLabel1.TabIndex")));
			this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
			this.ultraLabel1.Visible = ((bool)(resources.GetObject("ultraLabel1.Visible")));
			// 
			// ultraButton1
			// 
			this.ultraButton1.AccessibleDescription = resources.GetString("ultraButton1.AccessibleDescription");
			this.ultraButton1.AccessibleName = resources.GetString("ultraButton1.AccessibleName");
			this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraButton1.Anchor")));
			this.ultraButton1.AutoSize = ((bool)(resources.GetObject("ultraButton1.AutoSize")));
			this.ultraButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraButton1.BackgroundImage")));
			this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButton1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraButton1.Dock")));
			this.ultraButton1.Enabled = ((bool)(resources.GetObject("ultraButton1.Enabled")));
			this.ultraButton1.Font = ((System.Drawing.Font)(resources.GetObject("ultraButton1.Font")));
			this.ultraButton1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraButton1.ImeMode")));
			this.ultraButton1.Location = ((System.Drawing.Point)(resources.GetObject("ultraButton1.Location")));
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraButton1.RightToLeft")));
			this.ultraButton1.Size = ((System.Drawing.Size)(resources.GetObject("ultraButton1.Size")));
			this.ultraButton1.TabIndex = ((int)(resources.GetObject("ultraButton1.TabIndex")));
			this.ultraButton1.Text = resources.GetString("ultraButton1.Text");
			this.ultraButton1.Visible = ((bool)(resources.GetObject("ultraButton1.Visible")));
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// ProgressForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.ultraButton1;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraProgressBar2);
			this.Controls.Add(this.ultraProgressBar1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ProgressForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.frmProgress_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Used by Load and the Cancel button; the event handlers use e.ProgressManager instead.
		/// </summary>
		private ProgressManager	_pm = null;

		private void frmProgress_Load(object sender, System.EventArgs e)
		{
			// Both bars span 0 to 100, so the manager's percentages are expected to fall in that
			// range.
			this.ultraProgressBar1.Minimum =0;
			this.ultraProgressBar1.Maximum = 100;
            this.ultraProgressBar1.Value = _pm.PercentageCompleted;

            this.ultraProgressBar2.Minimum = 0;
            this.ultraProgressBar2.Maximum = 100;
            // GetCurrentTask must return a task already when the form loads.
            this.ultraProgressBar2.Value = _pm.GetCurrentTask().PercentageCompleted;
			this.ultraProgressBar2.Visible = false;

			Text = Globals.GetString("RefreshApply_Label_MsgTitle");
			ultraButton1.Text = Globals.GetString("Dialog_Button_Cancel");
		}
		
		private void pm_QuitPresentation(object sender, Quabedor.Shared.Progress.PresentationEventArgs e)
		{ 
			// Posts the call and returns, so the raising thread does not wait for the form to
			// close.
			if(this.InvokeRequired)
			{
				QuitPresentation qp = new QuitPresentation(pm_QuitPresentation);
				this.BeginInvoke(qp, new object[]{sender, e});
				return;
			}
			// Removing a new delegate works because delegate equality compares the target and the
			// method. Close ends the modal loop (and gives the owner back its input); the form is
			// disposed by the one who showed it.
			e.ProgressManager.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
			e.ProgressManager.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);

			this.Close();
		}

		private delegate void QuitPresentation(object sender, PresentationEventArgs e);

		private void pm_Changed(object sender, PresentationEventArgs e)
		{
			// The posted call reads the manager when it runs, so the bars show its state at that
			// moment rather than when the event was raised.
			if( this.InvokeRequired )
			{
				Changed cd = new Changed(pm_Changed);
				this.BeginInvoke(cd, new object[]{sender, e});
				return;
			}
            this.ultraProgressBar1.Value = e.ProgressManager.PercentageCompleted;
            this.ultraProgressBar2.Value = e.ProgressManager.GetCurrentTask().PercentageCompleted;
			this.ultraProgressBar2.Visible = false;

			string desc = e.ProgressManager.GetCurrentTask().Description;

			// The match is exact and case-sensitive, and a description outside this chain leaves
			// the label unchanged; for example, "Apply" keeps the previous text.
			if (desc=="refresh")
			{
				ultraLabel1.Text = Globals.GetString("Refresh_Label_MsgBody");
			}
			else if (desc=="apply")
                {
                    ultraLabel1.Text = Globals.GetString("Apply_Label_MsgApply");
                }
			else if (desc=="apply setting")
			{
				ultraLabel1.Text = Globals.GetString("Wizard_Label_ApplySetting");
			}
			else if (desc=="transferring new firmware")
			{
				ultraLabel1.Text = Globals.GetString("FUWizard_Label_Transfer");
			}
			else if (desc=="Transferring new firmware to device")
			{
				ultraLabel1.Text = Globals.GetString("FUWizard_Label_Transfer");
			}
			else if (desc=="Printer is rebooting")
			{
				ultraLabel1.Text = Globals.GetString("HCDDevice_Update_RebootingPrinter");
			}
			else if (desc=="Refreshing settings")
			{
				ultraLabel1.Text = Globals.GetString("HCDDevice_Update_RefreshingSettingsForYourPrinter");
			}
		}

		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// The abort request goes out before the message box blocks this handler.
			_pm.Abort();
			CustomMessageBox1.ShowBox(this,
										Globals.GetString("CancelButton_MsgBody_Cancelling"),
										Globals.GetString("Dialog_Button_Cancel"),
										"info",
										Globals.GetString("Dialog_Button_OK"));
		}
	}
}
