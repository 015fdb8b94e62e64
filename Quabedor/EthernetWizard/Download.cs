using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;

namespace Quabedor.EthernetWizard
{
	/// <summary>
	/// Sends the settings chosen on the earlier pages to the printer with Apply and shows the
	/// progress the device reports.
	/// </summary>
	public class Download : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button abortButton;

		private ProgressManager _pm;
		private string m_LastPage = "";
		private string m_NextPage = "";
		private bool _abort;

		public Download()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			TaskCleanup();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.progressLabel = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.abortButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Sending the Network Settings";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "The new network settings are being sent to your printer.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.progressLabel);
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Location = new System.Drawing.Point(28, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(472, 124);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Progress";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(424, 20);
			this.label1.TabIndex = 2;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressLabel
			// 
			this.progressLabel.Location = new System.Drawing.Point(24, 80);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(424, 36);
			this.progressLabel.TabIndex = 1;
			this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(20, 48);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(428, 24);
			this.progressBar1.TabIndex = 0;
			// 
			// abortButton
			// 
			this.abortButton.Location = new System.Drawing.Point(220, 220);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new System.Drawing.Size(92, 24);
			this.abortButton.TabIndex = 6;
			this.abortButton.Text = "Stop";
			this.abortButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// Download
			// 
			this.Controls.Add(this.abortButton);
			this.Controls.Add(this.groupBox1);
			this.Name = "Download";
			this.Load += new System.EventHandler(this.Download_Load);
			this.Enter += new System.EventHandler(this.Download_Enter);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.abortButton, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Download_Load(object sender, System.EventArgs e)
		{
			// Get progress information from the device class, where it reports any.
			IProgressProvider prov = Globals.gobjDevice as IProgressProvider;
			if (prov != null)
			{
				prov.AddTask += new ProgressProviderEventHandler(_prov_AddTask);
				prov.KillTask += new ProgressProviderEventHandler(_prov_KillTask);
			}

			_pm = ProgressManager.GetInstance();
		}

		protected override bool OnKillActive()
		{
			TaskCleanup();
			return Validate();
		}

		protected override string OnWizardNext()
		{
			TaskCleanup();
			Globals.LastPage = this.Name;
			m_NextPage = "FinishedPage";
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			TaskCleanup();
			return m_LastPage;
		}

		private void Download_Enter(object sender, System.EventArgs e)
		{
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
					m_LastPage = Globals.LastPage;
				else
					Globals.LastPage = m_LastPage;
			}

			try
			{
				// Make sure no handlers are left from an earlier visit before attaching them.
				TaskCleanup();
				_pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
				Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_ResultEvent);
				_pm.PrivateProgress = true;

				label1.Text = "Sending the network settings to " + Globals.gobjDevice.Name + ".";
				progressLabel.Text = "";
				_abort = false;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = 100;
				progressBar1.Value = 0;

				Wizard.SetWizardButtons(WizardButton.None);
				abortButton.Enabled = true;

				// IPv6 settings are sent only when the IPv6Settings page asked for it.
				if (Globals.SetIPv6Setting)
				{
					Globals.gobjDevice.IPv6Selection = Globals.IPv6Selection;
					if (Globals.IPv6Selection == "MANUAL")
						Globals.gobjDevice.IPv6Address = Globals.IPv6Address;
				}
				Globals.gobjDevice.Apply();
			}
			catch (Exception ex)
			{
				TaskCleanup();
				abortButton.Enabled = false;
				MessageBox.Show(this, "Error when entering dialog (" + ex.Message + ").", "Error");
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Cancel);
			}
		}

		private void stopButton_Click(object sender, System.EventArgs e)
		{
			_abort = true;
			abortButton.Enabled = false;
			// The device offers no way to stop Apply, so only the progress tasks are ended.
			_pm.Abort();
		}

		private delegate void PresentationHandler(object sender, PresentationEventArgs e);
		private void pm_QuitPresentation(object sender, PresentationEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PresentationHandler(pm_QuitPresentation), new object[] { sender, e });
				return;
			}
			if (_abort)
				Wizard.SetWizardButtons(WizardButton.Cancel);
		}

		private void pm_Changed(object sender, PresentationEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PresentationHandler(pm_Changed), new object[] { sender, e });
				return;
			}
			progressBar1.Value = Math.Max(0, Math.Min(100, e.ProgressManager.PercentageCompleted));
			if (e.ProgressManager.GetCurrentTask() != null)
				progressLabel.Text = e.ProgressManager.GetCurrentTask().Description;
		}

		private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.AddTask(e.Task);
		}

		private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
		{
			_pm.RemoveTask(e.Task);
		}

		private void gobjDevice_ResultEvent(object sender, AsyncResultEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsyncResultEventHandler(gobjDevice_ResultEvent), new object[] { sender, e });
				return;
			}

			abortButton.Enabled = false;
			if (e.Result && !_abort)
			{
				progressBar1.Value = 100;
				progressLabel.Text = "Network settings sent.";
				Wizard.SetWizardButtons(WizardButton.Next);
			}
			else if (_abort)
			{
				progressLabel.Text = "Sending the network settings stopped.";
				Wizard.SetWizardButtons(WizardButton.Cancel);
			}
			else
			{
				progressLabel.Text = "Error, " + (e.Exception != null ? e.Exception.Message : "the network settings were not sent.");
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Cancel);
			}
		}

		private void TaskCleanup()
		{
			if (_pm != null)
			{
				Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_ResultEvent);
				_pm.PrivateProgress = false;
				_pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
				_pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
			}
		}
	}
}
