/*
 * Wizard page that lists every model in Globals.SupportedDevices. Choosing a model shows a picture
 * from one of its firmwares and enables Next. Next stores the model in Globals.SelectedModel and
 * picks the following page from Globals.ConnectionType. Back goes to SerialCableInfo for serial
 * connections; otherwise it goes to the page recorded on Enter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.DeviceInfoCollector;


namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for PrinterModel.
	/// </summary>
	public class PrinterModel : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.TreeView printersTreeView;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.GroupBox descriptionGroupBox;
		private System.Windows.Forms.PictureBox printerPictureBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Same roles as in the other pages: the Back target taken on Enter and the page Next last
		/// returned.
		/// </summary>
		private string m_LastPage = "";
		private string m_NextPage = "";

		public PrinterModel()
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
			this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
			this.printerPictureBox = new System.Windows.Forms.PictureBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.printersTreeView = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.descriptionGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Printer Model";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
			this.m_subtitleLabel.Text = "Select your printer model from the list.";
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
			// descriptionGroupBox
			// 
			this.descriptionGroupBox.Controls.Add(this.printerPictureBox);
			this.descriptionGroupBox.Controls.Add(this.descriptionLabel);
			this.descriptionGroupBox.Location = new System.Drawing.Point(320, 96);
			this.descriptionGroupBox.Name = "descriptionGroupBox";
			this.descriptionGroupBox.Size = new System.Drawing.Size(196, 197);
			this.descriptionGroupBox.TabIndex = 8;
			this.descriptionGroupBox.TabStop = false;
			this.descriptionGroupBox.Text = "Selected Model";
			// 
			// printerPictureBox
			// 
			this.printerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.printerPictureBox.Location = new System.Drawing.Point(18, 29);
			this.printerPictureBox.Name = "printerPictureBox";
			this.printerPictureBox.Size = new System.Drawing.Size(150, 150);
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
			this.printersTreeView.Location = new System.Drawing.Point(23, 96);
			this.printersTreeView.Name = "printersTreeView";
			this.printersTreeView.ShowLines = false;
			this.printersTreeView.ShowPlusMinus = false;
			this.printersTreeView.ShowRootLines = false;
			this.printersTreeView.Size = new System.Drawing.Size(296, 197);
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
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.descriptionGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.printerPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void PrinterModel_Load(object sender, System.EventArgs e)
		{
			try
			{
				printersTreeView.Nodes.Clear();

				// Each node's Tag keeps its SupportedDevice, which is read by AfterSelect and
				// OnWizardNext.
				foreach (SupportedDevice d in Globals.SupportedDevices)
				{
					TreeNode node = printersTreeView.Nodes.Add(d.Model);
					node.Tag = d;
				}
				
				// Starting with no selection keeps Next disabled until the user picks a model.
				printersTreeView.SelectedNode = null;
			}
			catch (Exception ex)
			{
				// On failure the tree keeps whatever nodes were added before the exception.
				MessageBox.Show(this, "Error when loading dialog (" + ex.Message + ")", "Error");
			}

			// draw printerstreeview so only whole nodes shows
			printersTreeView.Height = ((printersTreeView.Height / printersTreeView.ItemHeight) * printersTreeView.ItemHeight) + 3;
		}

		protected override string OnWizardNext()
		{
			Globals.LastPage = this.Name;
			// Next is enabled only while a node is selected (see AfterSelect and Enter), so
			// SelectedNode is set when this runs.
			Globals.SelectedModel = (SupportedDevice)printersTreeView.SelectedNode.Tag;

			// A connection type with no matching case leaves m_NextPage at its previous value,
			// which is "" on the first call.
			switch (Globals.ConnectionType)
			{
				case CommType.Disconnected:
					m_NextPage = "PrinterLanguage";
					break;
				
				case CommType.Serial:
					m_NextPage = "SerialParameters";
					break;
			}

			return m_NextPage;
		}

		protected override string OnWizardBack()
		{
			// For serial connections Back goes to SerialCableInfo. Other types use the page
			// captured in Enter.
			switch (Globals.ConnectionType)
			{
				case CommType.Serial:
					// Assigning to the field means a later Back reuses "SerialCableInfo" even if
					// Enter captured another page.
					m_LastPage = "SerialCableInfo";
					break;
	
				default:	// CommType.Network:
					break;
			}
			
			return m_LastPage;
		}

		private void printersTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// For each firmware for the model, find the first non-null image.  We really want
			// to display a particular image for model but this should work for the time being.
			printerPictureBox.Image = null;
			// Alias firmwares are skipped. The first firmware whose GetDeviceInfo result has a
			// non-null Image supplies the picture. If none has one, the box stays empty.
			foreach (Firmware f in ((SupportedDevice)e.Node.Tag).Firmwares)
			{
				if (f.DeviceInfo is IDeviceInfoAlias == false && ((SupportedDevice)e.Node.Tag).GetDeviceInfo(f).Image != null)
				{
					printerPictureBox.Image = ((SupportedDevice)e.Node.Tag).GetDeviceInfo(f).Image;
					break;
				}
			}
			
			// Enable next button.
			if (printersTreeView.SelectedNode != null)
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Next | WizardTemplate.WizardButton.Back);
			}
			else
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);
			}
		}

		/// <summary>
		/// The Back-target bookkeeping matches the other pages. Enter then goes on to set the
		/// buttons, so a selection kept from an earlier visit enables Next again.
		/// </summary>
		private void PrinterModel_Enter(object sender, System.EventArgs e)
		{
			// If we are revisiting this page then don't reset the last page.
			if (this.Name != Globals.LastPage)
			{
				// Otherwise preserve the last page.
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}

			// Enable next button.
			if (printersTreeView.SelectedNode != null)
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Next | WizardTemplate.WizardButton.Back);
			}
			else
			{
				base.Wizard.SetWizardButtons(WizardTemplate.WizardButton.Back);
			}
		}

		private void moreinfoButton_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Link to Help or to Product site", "Info");
		}
	}
}
