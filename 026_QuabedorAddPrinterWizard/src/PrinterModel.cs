/*
 * Lists every supported device in a flat, sorted tree and stores the chosen one in
 * Globals.SelectedModel when Next is pressed. Selecting a node shows a picture taken from the
 * model's firmwares and enables Next. Both Next and Back choose their target from
 * Globals.ConnectionType. The Enter handler keeps the Back target and Globals.LastPage in step,
 * the same way the other pages do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Quabedor.WizardTemplate;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for PrinterModel.
	/// </summary>
	public class PrinterModel : InteriorWizardPage
	{
		private System.Windows.Forms.TreeView printersTreeView;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.GroupBox descriptionGroupBox;
		private System.Windows.Forms.PictureBox printerPictureBox;
		private string m_LastPage = "";
		private string m_NextPage = "";
		private System.ComponentModel.IContainer components = null;

		public PrinterModel()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
			this.printerPictureBox = new System.Windows.Forms.PictureBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.printersTreeView = new System.Windows.Forms.TreeView();
			this.descriptionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Printer Model";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select your printer model from the list.";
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
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// descriptionGroupBox
			// 
			this.descriptionGroupBox.Controls.Add(this.printerPictureBox);
			this.descriptionGroupBox.Controls.Add(this.descriptionLabel);
			this.descriptionGroupBox.Location = new System.Drawing.Point(320, 67);
			this.descriptionGroupBox.Name = "descriptionGroupBox";
			this.descriptionGroupBox.Size = new System.Drawing.Size(196, 238);
			this.descriptionGroupBox.TabIndex = 8;
			this.descriptionGroupBox.TabStop = false;
			this.descriptionGroupBox.Text = "Selected Model";
			// 
			// printerPictureBox
			// 
			this.printerPictureBox.Location = new System.Drawing.Point(36, 48);
			this.printerPictureBox.Name = "printerPictureBox";
			this.printerPictureBox.Size = new System.Drawing.Size(120, 100);
			this.printerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.printerPictureBox.TabIndex = 1;
			this.printerPictureBox.TabStop = false;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(240, 184);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(56, 48);
			this.descriptionLabel.TabIndex = 0;
			// 
			// printersTreeView
			// 
			this.printersTreeView.ImageIndex = -1;
			this.printersTreeView.Location = new System.Drawing.Point(24, 72);
			this.printersTreeView.Name = "printersTreeView";
			this.printersTreeView.SelectedImageIndex = -1;
			this.printersTreeView.ShowLines = false;
			this.printersTreeView.ShowPlusMinus = false;
			this.printersTreeView.ShowRootLines = false;
			this.printersTreeView.Size = new System.Drawing.Size(296, 232);
			this.printersTreeView.Sorted = true;
			this.printersTreeView.TabIndex = 7;
			this.printersTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.printersTreeView_AfterSelect);
			// 
			// PrinterModel
			// 
			this.Controls.Add(this.descriptionGroupBox);
			this.Controls.Add(this.printersTreeView);
			this.Name = "PrinterModel";
			this.Size = new System.Drawing.Size(576, 340);
			this.Load += new System.EventHandler(this.PrinterModel_Load);
			this.Enter += new System.EventHandler(this.PrinterModel_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.printersTreeView, 0);
			this.Controls.SetChildIndex(this.descriptionGroupBox, 0);
			this.descriptionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void PrinterModel_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.printersTreeView.Nodes.Clear();
				
				TreeNode nodeReference = new TreeNode("Unknown printer");

				foreach(SupportedDevice dev in Globals.SupportedDevices)
				{
					nodeReference = this.printersTreeView.Nodes.Add(dev.Model);
					nodeReference.Tag = dev;
				}

				// No node is selected after loading, so Next stays disabled until the user picks a
				// model.
				this.printersTreeView.SelectedNode = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error when loading dialog (" + ex.Message + ")", "Error");
			}
		}

		protected override string OnWizardNext()
		{
			Globals.LastPage = this.Name;
			Globals.SelectedModel = (SupportedDevice)this.printersTreeView.SelectedNode.Tag;

			// A value of 2 goes to SerialParameters and 3 goes to PrinterLanguage; any other value
			// returns whatever m_NextPage held before.
			switch(Globals.ConnectionType)
			{
				case 2 :
					m_NextPage = "SerialParameters";
					break;
				case 3 :
					m_NextPage = "PrinterLanguage";
					break;
			}
			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			// A value of 2 goes back to SerialCableInfo; other values return the target recorded
			// by the Enter handler.
			switch(Globals.ConnectionType)
			{
				case 2 :
					m_LastPage = "SerialCableInfo";
					break;
				case 1 :
					break;
			}
			return m_LastPage;
		}

		private void printersTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Show the image of the first firmware of the selected model that has one
			foreach(Firmware firm in ((SupportedDevice)e.Node.Tag).Firmwares)
			{
				// If no non-alias firmware has an image, the previous picture stays on screen.
				if(!(firm.DeviceInfo is Shared.IDeviceInfoAlias) && ((SupportedDevice)e.Node.Tag).GetDeviceInfo(firm).Image != null)
				{
					this.printerPictureBox.Image = ((SupportedDevice)e.Node.Tag).GetDeviceInfo(firm).Image;
					break;
				}
			}
			
			if(this.printersTreeView.SelectedNode != null)
				Wizard.SetWizardButtons(WizardButton.Next|WizardButton.Back);
			else
				Wizard.SetWizardButtons(WizardButton.Back);
		}

		private void PrinterModel_Enter(object sender, System.EventArgs e)
		{
			// Same Back-target tracking as the other pages: a page other than the last Next target
			// becomes the Back target; otherwise Globals.LastPage is restored from it.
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
			if(this.printersTreeView.SelectedNode != null)
				Wizard.SetWizardButtons(WizardButton.Next|WizardButton.Back);
			else
				Wizard.SetWizardButtons(WizardButton.Back);
		}

		private void moreinfoButton_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Link to Help or to Product site", "Info");
		}
	}
}
