/*
 * Wizard page where the user picks automatic detection or manual network settings for a printer.
 * OnWizardNext records this page in Globals.LastPage and shows FindPrinters or
 * ConfigureNetworkParameters modally. It moves to the finished page only when that dialog's Tag is
 * "1", and otherwise stays on this page. The Enter handler uses Globals.LastPage and the chosen
 * next page to keep track of where Back should lead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for PrinterDetectionMethod.
	/// </summary>
	public class PrinterDetectionMethod : Quabedor.WizardTemplate.InteriorWizardPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton rdoBtnAutomatically;
		private System.Windows.Forms.RadioButton rdoBtnManually;
		/// <summary>
		/// Page that Back returns to; it is set in the Enter handler and is empty until then.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		public PrinterDetectionMethod()
		{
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rdoBtnAutomatically = new System.Windows.Forms.RadioButton();
			this.rdoBtnManually = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Printer Detection Method";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select how the network will detect your printer.";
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
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// rdoBtnAutomatically
			// 
			this.rdoBtnAutomatically.AutoSize = true;
			this.rdoBtnAutomatically.Location = new System.Drawing.Point(140, 150);
			this.rdoBtnAutomatically.Name = "rdoBtnAutomatically";
			this.rdoBtnAutomatically.Size = new System.Drawing.Size(120, 17);
			this.rdoBtnAutomatically.TabIndex = 5;
			this.rdoBtnAutomatically.TabStop = true;
			this.rdoBtnAutomatically.Text = "Automatically detect";
			this.rdoBtnAutomatically.UseVisualStyleBackColor = true;
			// 
			// rdoBtnManually
			// 
			this.rdoBtnManually.AutoSize = true;
			this.rdoBtnManually.Location = new System.Drawing.Point(140, 198);
			this.rdoBtnManually.Name = "rdoBtnManually";
			this.rdoBtnManually.Size = new System.Drawing.Size(210, 17);
			this.rdoBtnManually.TabIndex = 6;
			this.rdoBtnManually.TabStop = true;
			this.rdoBtnManually.Text = "Manually configure network parameters";
			this.rdoBtnManually.UseVisualStyleBackColor = true;
			// 
			// PrinterDetectionMethod
			// 
			this.Controls.Add(this.rdoBtnAutomatically);
			this.Controls.Add(this.rdoBtnManually);
			this.Name = "PrinterDetectionMethod";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.PrinterDetectionMethod_Load);
			this.Enter += new System.EventHandler(this.PrinterDetectionMethod_Enter);
			this.Controls.SetChildIndex(this.rdoBtnManually, 0);
			this.Controls.SetChildIndex(this.rdoBtnAutomatically, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void PrinterDetectionMethod_Load(object sender, System.EventArgs e)
		{
			m_titleLabel.Text	 					= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Title_PrinterDetectionMethod");
			m_subtitleLabel.Text 					= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Title_SelectDetectionMethod");
			rdoBtnAutomatically.Text				= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_RadioButton_AutomaticallyDetect");
			rdoBtnManually.Text						= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_RadioButton_MauallyConfigure");
			// Automatic detection is the default each time the page loads.
			rdoBtnAutomatically.Checked				= true;
			rdoBtnManually.Checked					= false;
		}

		protected override string OnWizardNext()
		{
			Globals.LastPage = this.Name;
			if( rdoBtnAutomatically.Checked ) {
				FindPrinters fp =new FindPrinters();
				fp.ShowDialog();
				// A null or "0" Tag fails the comparison, so the page stays where it is.
				if( (string) fp.Tag=="1")
					m_NextPage="FinishedPage";
				else
					m_NextPage="PrinterDetectionMethod";
				fp.Close();
				fp.Dispose();
			} else if( rdoBtnManually.Checked ) {
				// The dialog's secure attempt sets IsSecurePort; one that found no printer leaves it as it was.
				bool securePort = Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecurePort;
				ConfigureNetworkParameters cnp =new ConfigureNetworkParameters();
				cnp.ShowDialog();
				if( (string) cnp.Tag=="1")
					m_NextPage="FinishedPage";
				else
					m_NextPage="PrinterDetectionMethod";
				// Only a dialog that selected a printer keeps the IsSecurePort value it set.
				if( (string) cnp.Tag!="1")
					Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecurePort = securePort;
				cnp.Close();
			}
			return m_NextPage;
		}
		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void PrinterDetectionMethod_Enter(object sender, EventArgs e)
		{
			// When the page is entered from another page, a page that is not the one Next led to
			// becomes the Back target. If it is that page, Back is in use, so Globals.LastPage is
			// reset to the stored target. For example, arriving from page A sets m_LastPage to A,
			// while returning from FinishedPage sets Globals.LastPage back to A.
			if(this.Name != Globals.LastPage)
			{
				if(Globals.LastPage != m_NextPage)
				{
				
						m_LastPage = Globals.LastPage;
				}
				else
				{

						Globals.LastPage = m_LastPage;

				}
			}
			// Only the texts are reapplied here, so the selected radio button survives a return to
			// the page.
			m_titleLabel.Text	 					= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Title_PrinterDetectionMethod");
			m_subtitleLabel.Text 					= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_Title_SelectDetectionMethod");
			rdoBtnAutomatically.Text				= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_RadioButton_AutomaticallyDetect");
			rdoBtnManually.Text						= Quabedor.Shared.AppCfg.Globals.GetString("APWizard_RadioButton_MauallyConfigure");
		}

	}
}
