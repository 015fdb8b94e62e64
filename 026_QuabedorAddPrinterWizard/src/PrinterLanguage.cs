/*
 * Lets the user pick a command set for the model chosen on an earlier page. Each time the page is
 * entered, the tree is rebuilt from Globals.SelectedModel, with Fingerprint and IPL firmwares
 * placed under two untagged root nodes, so only a leaf enables Next. OnWizardNext stores the
 * chosen firmware's device info in Globals.SelectedPrinter and moves on to FinishedPage.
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
	/// Summary description for PrinterLanguage.
	/// </summary>
	public class PrinterLanguage : InteriorWizardPage
	{
		private System.Windows.Forms.TreeView languageTreeView;
		private string m_LastPage = "";
		private string m_NextPage = "";
		private System.ComponentModel.IContainer components = null;

		public PrinterLanguage()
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
			this.languageTreeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Text = "Printer Command Set";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select the command set from the list.";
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
			// languageTreeView
			// 
			this.languageTreeView.ImageIndex = -1;
			this.languageTreeView.Location = new System.Drawing.Point(84, 96);
			this.languageTreeView.Name = "languageTreeView";
			this.languageTreeView.SelectedImageIndex = -1;
			this.languageTreeView.Size = new System.Drawing.Size(348, 176);
			this.languageTreeView.Sorted = true;
			this.languageTreeView.TabIndex = 12;
			this.languageTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.languageTreeView_AfterSelect);
			// 
			// PrinterLanguage
			// 
			this.Controls.Add(this.languageTreeView);
			this.Name = "PrinterLanguage";
			this.Size = new System.Drawing.Size(576, 332);
			this.Load += new System.EventHandler(this.PrinterLanguage_Load);
			this.Enter += new System.EventHandler(this.PrinterLanguage_Enter);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.languageTreeView, 0);
			this.ResumeLayout(false);
		}

		private void PrinterLanguage_Load(object sender, System.EventArgs e)
		{
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		protected override string OnWizardNext()
		{
			Firmware firm = (Firmware)this.languageTreeView.SelectedNode.Tag;
			
			if(Globals.SelectedPrinter == null)
			{
				Globals.SelectedPrinter = new SelectedPrinterInfo();
			}
			// Cleared so that a connection kept from an earlier pass is not paired with the newly
			// chosen device.
			Globals.SelectedPrinter.ConnectionInfo = null;
			Globals.SelectedPrinter.DeviceInfo = firm.DeviceInfo;

			Globals.LastPage = this.Name;
			m_NextPage = "FinishedPage";
			return m_NextPage;
		}


		private void PrinterLanguage_Enter(object sender, System.EventArgs e)
		{
			this.languageTreeView.Nodes.Clear();
			TreeNode fingerprintNodeReference = this.languageTreeView.Nodes.Add("Fingerprint");
			TreeNode iplNodeReference = this.languageTreeView.Nodes.Add("IPL");
			
			foreach(Firmware firm in Globals.SelectedModel.Firmwares)
			{
				// Alias device infos are skipped, and firmware names that start with neither
				// prefix get no node.
				if(!(firm.DeviceInfo is Shared.IDeviceInfoAlias))
				{
					if(firm.DeviceInfo.Firmware.StartsWith("Fingerprint"))
					{
						TreeNode langnode = fingerprintNodeReference.Nodes.Add(firm.DeviceInfo.Firmware);
						langnode.Tag = firm;
					}
					else if(firm.DeviceInfo.Firmware.StartsWith("IPL"))
					{
						TreeNode langnode = iplNodeReference.Nodes.Add(firm.DeviceInfo.Firmware);
						langnode.Tag = firm;
					}
				}
			}

			// Rebuilding the tree dropped any selection, so Next stays off until a leaf is picked.
			Wizard.SetWizardButtons(WizardButton.Back);

			// Coming from another page: if that page is not this page's last Next target, it
			// becomes the Back target; otherwise the user came back from there, so
			// Globals.LastPage is reset to the stored Back target.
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
		}

		private void languageTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(this.languageTreeView.SelectedNode.Tag != null)
			{
				Wizard.SetWizardButtons(WizardButton.Next|WizardButton.Back);
			}
			else
			{
				Wizard.SetWizardButtons(WizardButton.Back);
			}
		}
	}
}
