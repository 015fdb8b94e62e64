/*
 * Shows a modal-style dialog that mirrors a ProgressManager's overall and current-task progress.
 * The constructor subscribes to the manager's Changed and QuitPresentation events. Load sets both
 * bars to a 0–100 range and seeds their values. Each Changed event refreshes both bars and the
 * task description. QuitPresentation detaches both handlers and hides the form, and the cancel
 * button asks the manager to abort.
 */
using System;
using Quabedor.Shared.Progress;

namespace Quabedor.MainGUI
{
	public class ProgressForm : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private ProgressManager _pm = null;

		public ProgressForm(ProgressManager pm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _pm = pm;
            // From here the manager holds a reference to this form until pm_QuitPresentation
            // removes both handlers.
            pm.QuitPresentation += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_QuitPresentation);
            pm.Changed += new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(pm_Changed);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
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

		private void frmProgress_Load(object sender, System.EventArgs e)
		{
            ultraProgressBar1.Minimum = 0;
            ultraProgressBar1.Maximum = 100;
            // The range is set before Value, so a percentage from 0 to 100 maps directly onto the
            // bar.
            ultraProgressBar1.Value = _pm.PercentageCompleted;

            ultraProgressBar2.Minimum = 0;
            ultraProgressBar2.Maximum = 100;
            // GetCurrentTask() is dereferenced without a check, so it must return a task once the
            // form loads.
            ultraProgressBar2.Value = _pm.GetCurrentTask().PercentageCompleted;
            this.ultraProgressBar2.Visible = false;
		}

        private void pm_QuitPresentation(object sender, PresentationEventArgs e)
        {
            // Both handlers are detached before hiding, so later Changed events no longer update a
            // hidden form.
            e.ProgressManager.QuitPresentation -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_QuitPresentation);
            e.ProgressManager.Changed -= new Quabedor.Shared.Progress.ProgressManager.PresentationEventHandler(this.pm_Changed);
            
            // Hide keeps the form object alive rather than closing or disposing it.
            this.Hide();
        }

        private void pm_Changed(object sender, PresentationEventArgs e)
        {
            // Every Changed event re-reads both percentages and the description, so the display
            // follows the manager's latest state.
            ultraProgressBar1.Value = e.ProgressManager.PercentageCompleted;
            ultraProgressBar2.Value = e.ProgressManager.GetCurrentTask().PercentageCompleted;
            this.ultraLabel1.Text = e.ProgressManager.GetCurrentTask().Description;
            this.ultraProgressBar2.Visible = false;
        }

        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            // This button is also the form's CancelButton, so pressing Escape reaches this same
            // Abort call.
            _pm.Abort();
        }
	}
}
