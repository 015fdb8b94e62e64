/*
 * Shows a wizard page that lists the locally installed Windows printers whose driver name starts
 * with a fixed prefix and whose port name starts with "LPT", and records the chosen one for the
 * next page. On load the list is filled from a WMI query on Win32_Printer, and a WMI watcher on
 * device-change events refills it whenever hardware changes. When Next is pressed, the selected
 * row's model, port and device ID are copied into shared Globals state, together with a device
 * record and parallel connection details. The page enables Next only while a row is selected, and
 * it tracks which page Back should return to.
 */
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared;
using Quabedor.WizardTemplate;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace Quabedor.AddPrinterWizard
{
	public class ParallelPrinter : InteriorWizardPage
	{
		private delegate void CreatePrinterListDelegate();

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Page that Back returns to; it is set in the Enter handler from Globals.LastPage.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Page name that OnWizardNext last returned; it is empty until Next has succeeded once.
		/// </summary>
		private string m_NextPage = "";
		private ColumnHeader WindowsPrinterNameCol;
		private ListView printersListView;
		private ColumnHeader ModelCol;
		private ColumnHeader PortCol;
		private ManagementEventWatcher watcher;

		public ParallelPrinter()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The watcher is unhooked and stopped whether or not disposing is true, so device
			// events stop reaching a page that is being torn down.
			if (watcher != null)
			{
				watcher.EventArrived -= new EventArrivedEventHandler(DiskEventArrived);
				watcher.Stop();
			}

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            printersListView = new System.Windows.Forms.ListView();
            this.ModelCol = new System.Windows.Forms.ColumnHeader();
            this.PortCol = new System.Windows.Forms.ColumnHeader();
            this.WindowsPrinterNameCol = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Parallel printers";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(447, 26);
            this.m_subtitleLabel.Text = "Select your printer from the list.";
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
            // printersListView
            // 
            this.printersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModelCol,
            this.PortCol,
            this.WindowsPrinterNameCol});
            this.printersListView.FullRowSelect = true;
            this.printersListView.GridLines = true;
            this.printersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.printersListView.Location = new System.Drawing.Point(39, 152);
            this.printersListView.MultiSelect = false;
            this.printersListView.Name = "printersListView";
            this.printersListView.Size = new System.Drawing.Size(469, 79);
            this.printersListView.TabIndex = 9;
            this.printersListView.UseCompatibleStateImageBehavior = false;
            this.printersListView.View = System.Windows.Forms.View.Details;
            this.printersListView.SelectedIndexChanged += new System.EventHandler(this.printersListView_SelectedIndexChanged);
            // 
            // ModelCol
            // 
            this.ModelCol.Text = "Model";
            this.ModelCol.Width = 86;
            // 
            // PortCol
            // 
            this.PortCol.Text = "Port";
            this.PortCol.Width = 62;
            // 
            // WindowsPrinterNameCol
            // 
            this.WindowsPrinterNameCol.Text = "Windows Printer Name";
            this.WindowsPrinterNameCol.Width = 316;
            // 
            // ParallelPrinter
            // 
            this.Controls.Add(this.printersListView);
            this.Name = "ParallelPrinter";
            this.Size = new System.Drawing.Size(576, 340);
            this.Load += new System.EventHandler(this.ParallelPrinter_Load);
            this.Enter += new System.EventHandler(this.ParallelPrinter_Enter);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.printersListView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The list is filled before the watcher starts, so the page has rows even when the watcher
		/// cannot start.
		/// </summary>
		private void ParallelPrinter_Load(object sender, System.EventArgs e)
		{
			CreatePrinterList();

			try
			{
				WqlEventQuery q = new WqlEventQuery("Select * from Win32_DeviceChangeEvent");

				watcher= new ManagementEventWatcher(q);
				watcher.EventArrived += new EventArrivedEventHandler(DiskEventArrived);
				watcher.Start();
			}
			catch (System.Exception)
			{
				// If WMI refuses the event query, the list stays as it was loaded and is not
				// refreshed on device changes.
				return;
			}
		}

		private void DiskEventArrived(object sender, EventArrivedEventArgs e)
		{
			CreatePrinterList();
		}

		private void CreatePrinterList()
		{
			lock (this)
			{
				// WMI events arrive off the UI thread, so the call is re-queued through
				// BeginInvoke and the same method runs again on the UI thread.
				if (this.InvokeRequired)
				{
					CreatePrinterListDelegate d = new CreatePrinterListDelegate(CreatePrinterList);
					this.BeginInvoke(d, null);
				}
				else
				{
					printersListView.Items.Clear();
					// Repaints the emptied list at once, since the WMI query below can take a
					// noticeable time.
					printersListView.Update();

					WindowsPrinters.ManagementObjectSearcher s = new WindowsPrinters.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Printer");

					foreach (WindowsPrinters.ManagementObject o in s.Get())
					{
						// Only printers that match both the driver prefix and an LPT port are
						// listed.
						if (o["DriverName"].ToString().StartsWith("Intermec PF8") &&
							o["PortName"].ToString().StartsWith("LPT"))
						{
							string id = o["DeviceID"].ToString();
							string model = System.Text.RegularExpressions.Regex.Match(o["DriverName"].ToString(), "PF8[d|t]").Value;
							string port = o["PortName"].ToString();

							// The column order model, port, device ID matches the SubItems indices
							// 0, 1 and 2 that OnWizardNext reads.
							printersListView.Items.Add(new ListViewItem(new String[]{ model, port, id }));
							printersListView.Items[printersListView.Items.Count - 1].Tag = new ParallelInfo(port);
						}
					}
				}
			}
		}

		protected override string OnWizardNext()
		{
			// MultiSelect is off, so at most one index is visited; with no selection all three
			// stay empty.
			string model = string.Empty;
			string dev = string.Empty;
			string port = string.Empty;

			// Get selected item
			foreach (int i in printersListView.SelectedIndices)
			{
				Globals.ConnectionType = CommType.Parallel;

				model = printersListView.Items[i].SubItems[0].Text;
				port = printersListView.Items[i].SubItems[1].Text;
				dev = printersListView.Items[i].SubItems[2].Text;
			}
			Globals.LastPage = this.Name;

			// Find selected device in device list
			foreach (SupportedDevice sd in Globals.SupportedDevices)
			{
				// The first model whose name matches wins. If none matches, Globals.SelectedModel
				// keeps whatever value it held before.
				if (sd.Model.Equals(model))
				{
					Globals.SelectedModel = sd;
					break;
				}
			}
			Globals.DeviceId = dev;
			Globals.SelectedPrinter = new SelectedPrinterInfo();

			try
			{
				bool found = false;
				// A device ID that is already in the signature list asks for confirmation. "No"
				// returns null, so no next page is named.
				foreach (string id in Globals.Signatures)
				{
					if (Globals.DeviceId == id)
					{
						string message = "This printer is already managed by PrintSet.\n" +
										 "Would you like to connect to it using the new connection parameters?";
						DialogResult result = MessageBox.Show(message, "Printer already managed by PrintSet", MessageBoxButtons.YesNo);

						if (result == DialogResult.Yes)
						{
							found = true;
						}
						else
						{
							return null;
						}
					}
				}

				// Uses the model's device info for the fixed firmware name if the model lists it.
				foreach (DeviceInfoCollector.Firmware fw in Globals.SelectedModel.Firmwares)
				{
					if (fw.DeviceInfo.Firmware == "DaldeBex 7.10")
					{
						Globals.SelectedPrinter.DeviceInfo = fw.DeviceInfo;
						break;
					}
				}

				// When the model lists no "DaldeBex 7.10" firmware, an alias for that firmware is
				// built for the model instead.
				if (Globals.SelectedPrinter.DeviceInfo == null)
				{
					Globals.SelectedPrinter.DeviceInfo = AliasFactory.CreateAlias("DaldeBex 7.10", Globals.SelectedModel.Model, Globals.SupportedDevices);
				}

				Globals.SelectedPrinter.ConnectionInfo = new ParallelInfo(port);

				Globals.LastPage = this.Name;
				Globals.SelectedPrinter.ManagedDevice = found;
				Globals.SelectedPrinter.Signature = Globals.DeviceId;
				m_NextPage = "FinishedPage";

				return m_NextPage;
			}
			catch (System.Exception ex)
			{
                // Any failure while building the selection is reported, and null is returned
                // instead of a page name.
                MessageBox.Show(this, "Could not add printer (" + ex.Message + ").", "Error");
                return null;
			}
		}

		protected override string OnWizardBack()
		{
			return m_LastPage;
		}

		private void ParallelPrinter_Enter(object sender, System.EventArgs e)
		{
			// Coming from any other page, the page it came from becomes the Back target, unless it
			// came back from the page it sent Next to. In that case Globals.LastPage is reset to
			// the stored Back target.
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage = Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}
			}

			if( printersListView.SelectedItems.Count == 0 )
				Wizard.SetWizardButtons(WizardButton.Back);
			else
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}

		private void moreinfoButton_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "Link to Help or to Product site", "Info");
		}

		private void printersListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( printersListView.SelectedItems.Count == 0 )
				Wizard.SetWizardButtons(WizardButton.Back);
			else
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
		}
	}
}
