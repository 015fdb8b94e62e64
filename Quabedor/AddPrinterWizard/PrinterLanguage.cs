/*
 * Wizard page that lists the firmwares of the model picked earlier (Globals.SelectedModel) in a
 * tree, grouped under one header node per command-set prefix. Enter rebuilds the tree and allows
 * only Back. Selecting a firmware leaf enables Next. Next copies that firmware's DeviceInfo into
 * Globals.SelectedPrinter and moves to "FinishedPage". Back returns to the page recorded from
 * Globals.LastPage when the page was entered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for PrinterLanguage.
	/// </summary>
	public class PrinterLanguage : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.TreeView languageTreeView;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// m_LastPage is the Back target taken from Globals.LastPage on Enter. m_NextPage is the
		/// page Next last led to, which Enter uses to tell a forward arrival from a return.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		public PrinterLanguage()
		{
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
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
		#endregion

		private void PrinterLanguage_Load(object sender, System.EventArgs e)
		{
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		protected override string OnWizardNext()
		{
			//get the printer info
			Firmware firmware = (Firmware)languageTreeView.SelectedNode.Tag;
			// The holder is created on first use; on later passes the same object is reused and
			// its two fields are overwritten.
			if (Globals.SelectedPrinter == null)
			{
				Globals.SelectedPrinter = new SelectedPrinterInfo();
			}
			Globals.SelectedPrinter.ConnectionInfo = null;
			Globals.SelectedPrinter.DeviceInfo = firmware.DeviceInfo;
			
			// Records this page as the one the next page was reached from, for that page's Enter
			// logic.
			Globals.LastPage = this.Name;

			m_NextPage = "FinishedPage";
			return m_NextPage;
		}

		private void PrinterLanguage_Enter(object sender, System.EventArgs e)
		{
			// The tree is rebuilt on every Enter because the model may have changed on the
			// previous page.
			languageTreeView.Nodes.Clear();
			
			TreeNode fingerprintNode = null;
			TreeNode iplNode = null;
			TreeNode escNode = null;
			TreeNode daldebexNode = null;

			TreeNode node;

			bool fingerprintPopulated = false;
			bool iplPopulated = false;
			bool escPopulated = false;
			bool daldebexPopulated = false;
			

			// Firmwares whose DeviceInfo is an IDeviceInfoAlias are skipped, and so are names
			// matching none of the four prefixes. A header is added the first time its prefix is
			// seen, tracked by the flags. For example, "IPL 1.2" and "IPL 2.0" both end up under
			// one "IPL" node. The tree is Sorted, so the display order does not follow the order
			// of Firmwares.
			foreach (Firmware f in Globals.SelectedModel.Firmwares)
			{
				if (f.DeviceInfo is IDeviceInfoAlias == false)
				{
					if (f.DeviceInfo.Firmware.StartsWith("Fingerprint"))
					{
						if (!fingerprintPopulated)
						{
							fingerprintPopulated = true;
							fingerprintNode = languageTreeView.Nodes.Add("Fingerprint");
						}
					
						node = fingerprintNode.Nodes.Add(f.DeviceInfo.Firmware);
						node.Tag = f;
					}
					else if (f.DeviceInfo.Firmware.StartsWith("IPL"))
					{
						if (!iplPopulated)
						{
							iplPopulated = true;
							iplNode = languageTreeView.Nodes.Add("IPL");
						}
					
						node = iplNode.Nodes.Add(f.DeviceInfo.Firmware);
						node.Tag = f;
					}
					else if (f.DeviceInfo.Firmware.StartsWith("ESC/P"))
					{
						if (!escPopulated)
						{
							escPopulated = true;
							escNode = languageTreeView.Nodes.Add("ESC/P");
						}
					
						node = escNode.Nodes.Add(f.DeviceInfo.Firmware);
						node.Tag = f;
					}
					else if (f.DeviceInfo.Firmware.StartsWith("DaldeBex"))
					{
						if (!daldebexPopulated)
						{
							daldebexPopulated = true;
							daldebexNode = languageTreeView.Nodes.Add("DaldeBex");
						}
					
						node = daldebexNode.Nodes.Add(f.DeviceInfo.Firmware);
						node.Tag = f;
					}
				}
			}

			// The rebuilt tree has nothing selected, so only Back is allowed until a leaf is
			// picked.
			base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);

			// If we are revisiting this page then don't reset the last page.
			if (this.Name != Globals.LastPage)
			{
				// Otherwise preserve the last page.
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
					return;
				}
				Globals.LastPage = m_LastPage;
			}
		}

		private void languageTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Header nodes have a null Tag, so choosing one disables Next again.
			if (languageTreeView.SelectedNode.Tag != null)
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Next | WizardTemplate.WizardButton.Back);
			}
			else
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);
			}
		}


	}
}
