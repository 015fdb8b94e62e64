using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// First page of the Firmware Update Wizard: names the printer and lets the user choose
	/// between upgrading the firmware and upgrading the bootloader. The choice is kept in
	/// Globals.selectedTask, which the Download page and the devices read.
	/// </summary>
	public class WelcomePage : Quabedor.WizardTemplate.ExteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label printerLabel;
		private System.Windows.Forms.GroupBox taskGroupBox;
		private System.Windows.Forms.RadioButton firmwareRadioButton;
		private System.Windows.Forms.RadioButton bootloaderRadioButton;
		private System.Windows.Forms.Label label3;

		public WelcomePage()
		{
			InitializeComponent();

			// Load image into watermark
			m_watermarkPicture.Image = Quabedor.Shared.Image.LoadImage("Wizard.png");
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.printerLabel = new System.Windows.Forms.Label();
			this.taskGroupBox = new System.Windows.Forms.GroupBox();
			this.firmwareRadioButton = new System.Windows.Forms.RadioButton();
			this.bootloaderRadioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.taskGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Welcome to the Firmware Update Wizard";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(170, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(340, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = "This wizard helps you update the firmware or the bootloader of your printer.";
			// 
			// printerLabel
			// 
			this.printerLabel.Location = new System.Drawing.Point(170, 104);
			this.printerLabel.Name = "printerLabel";
			this.printerLabel.Size = new System.Drawing.Size(340, 40);
			this.printerLabel.TabIndex = 3;
			// 
			// taskGroupBox
			// 
			this.taskGroupBox.Controls.Add(this.firmwareRadioButton);
			this.taskGroupBox.Controls.Add(this.bootloaderRadioButton);
			this.taskGroupBox.Location = new System.Drawing.Point(170, 150);
			this.taskGroupBox.Name = "taskGroupBox";
			this.taskGroupBox.Size = new System.Drawing.Size(300, 80);
			this.taskGroupBox.TabIndex = 4;
			this.taskGroupBox.TabStop = false;
			this.taskGroupBox.Text = "What do you want to update?";
			// 
			// firmwareRadioButton
			// 
			this.firmwareRadioButton.Checked = true;
			this.firmwareRadioButton.Location = new System.Drawing.Point(16, 22);
			this.firmwareRadioButton.Name = "firmwareRadioButton";
			this.firmwareRadioButton.Size = new System.Drawing.Size(270, 20);
			this.firmwareRadioButton.TabIndex = 0;
			this.firmwareRadioButton.TabStop = true;
			this.firmwareRadioButton.Text = "Firmware";
			// 
			// bootloaderRadioButton
			// 
			this.bootloaderRadioButton.Location = new System.Drawing.Point(16, 48);
			this.bootloaderRadioButton.Name = "bootloaderRadioButton";
			this.bootloaderRadioButton.Size = new System.Drawing.Size(270, 20);
			this.bootloaderRadioButton.TabIndex = 1;
			this.bootloaderRadioButton.Text = "Bootloader";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(170, 290);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(340, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "To continue, click Next.";
			// 
			// WelcomePage
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.printerLabel);
			this.Controls.Add(this.taskGroupBox);
			this.Controls.Add(this.label3);
			this.Name = "WelcomePage";
			this.Load += new System.EventHandler(this.WelcomePage_Load);
			this.taskGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void WelcomePage_Load(object sender, System.EventArgs e)
		{
			printerLabel.Text = Globals.gobjDevice.Name + " (" + Globals.gobjDevice.Model + ")\r\n" +
				"Current firmware: " + Globals.gobjDevice.Firmware;
			bootloaderRadioButton.Checked = Globals.selectedTask == Globals.BOOTLOADER;
			firmwareRadioButton.Checked = !bootloaderRadioButton.Checked;
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;
			base.Wizard.SetWizardButtons(WizardButton.Next);
			return true;
		}

		protected override string OnWizardNext()
		{
			Globals.selectedTask = bootloaderRadioButton.Checked ? Globals.BOOTLOADER : Globals.FIRMWARE;
			// The log on page takes this page as its Back target.
			Globals.LastPage = this.Name;
			return "Login";
		}
	}
}
