/*
 * Last wizard page, confirming that the print quality wizard has finished. On Enter it localizes
 * its texts, resets Globals.PrintCycle to 0 for a later run and offers Finish and Help; finishing
 * is always accepted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared;

namespace Quabedor.PQWizard
{
	public class FinishedPage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Hidden, together with lblInfo, by the settings in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The watermark image is loaded after InitializeComponent, so it replaces the resource
		/// image assigned there.
		/// </summary>
		public FinishedPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Load image into watermark
			m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishedPage));
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Size = new System.Drawing.Size(366, 39);
			this.m_titleLabel.Text = "Completing the Print Quality Wizard";
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(170, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 26);
			this.label1.TabIndex = 2;
			this.label1.Text = "You have successfully completed the Print Quality Wizard.";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(168, 296);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(386, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "To close this wizard, click Finish";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblInfo);
			this.groupBox1.Location = new System.Drawing.Point(170, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(312, 160);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "New Settings";
			this.groupBox1.Visible = false;
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(288, 136);
			this.lblInfo.TabIndex = 3;
			this.lblInfo.Visible = false;
			// 
			// FinishedPage
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Name = "FinishedPage";
			this.Size = new System.Drawing.Size(568, 360);
			this.Load += new System.EventHandler(this.FinishedPage_Load);
			this.Enter += new System.EventHandler(this.FinishedPage_Enter);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			// Enter sets Finish and Help, which replaces this pair if Enter runs later.
			base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
			return true;
		}
		private void FinishedPage_Load(object sender, System.EventArgs e)
		{
		
		}
		private void FinishedPage_Enter(object sender, System.EventArgs e)
		{
			// The literal "Finish" is set first so the button has text even if the localized
			// lookup in the try block fails; failures there are discarded.
			base.Wizard.SetFinishText("Finish");
			base.Wizard.SetBackText("Back");
			this.m_titleLabel.Text = Quabedor.Shared.AppCfg.Globals.GetString("PQWizard_Label_Complete");
			label1.Text = Quabedor.Shared.AppCfg.Globals.GetString("PQWizard_Label_CompletePQ");
			label3.Text = Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Label_Finish");
            Globals.PrintCycle = 0;
            try
            {
                base.Wizard.SetFinishText(Quabedor.Shared.AppCfg.Globals.GetString("Wizard_Button_Finish"));
                base.Wizard.SetWizardButtons(WizardButton.Finish | WizardButton.Help);
            }
            catch (Exception)
            {
            }
		}

		protected override bool OnWizardFinish()
		{
			return true;
		}
	}
}
