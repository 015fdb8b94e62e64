/*
 * Lists the firmware files in a chosen folder and records the pick for the download step. Entering
 * the page loads the saved folder from Firmwares.xml into CurrentPath, whose setter tracks visited
 * folders and refills the list through LoadView and LoadListViewWithDetails. Selecting a row
 * checks the version against the supported devices and enables Next. OnWizardNext then writes the
 * file path and version to Globals, saves the folder and moves to the Download page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.DeviceInfoCollector;
using Quabedor.WizardTemplate;

namespace Quabedor.FWWizard
{
	/// <summary>
	/// Summary description for FirmwareFile.
	/// </summary>
	
	public class FirmwareFile : Quabedor.WizardTemplate.InteriorWizardPage
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label folderLabel;

		/// <summary>
		/// Visited folders. CurrentPath points into this list by index rather than adding a folder
		/// twice.
		/// </summary>
		private ArrayList pathsVisited		= new ArrayList(10);
		/// <summary>
		/// This is -1 until a folder is set, which makes CurrentPath read as an empty string.
		/// </summary>
		private int currentPathIndex		= -1;
		private string m_LastPage = "";
		private string m_NextPage = "";

		public FirmwareFile() : base()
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FirmwareFile));
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.browseButton = new System.Windows.Forms.Button();
			this.folderLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Size = new System.Drawing.Size(388, 13);
			this.m_titleLabel.Text = "Select Firmware File";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.Size = new System.Drawing.Size(367, 26);
			this.m_subtitleLabel.Text = "Select the new firmware file to download to the printer.";
			// 
			// m_headerPanel
			// 
			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
			// 
			// m_headerPicture
			// 
			this.m_headerPicture.Location = new System.Drawing.Point(484, 4);
			this.m_headerPicture.Name = "m_headerPicture";
			// 
			// m_headerSeparator
			// 
			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Current Directory:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  listViewItem1,
																					  listViewItem2});
			this.listView1.Location = new System.Drawing.Point(24, 100);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 180);
			this.listView1.TabIndex = 7;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 189;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Filename";
			this.columnHeader2.Width = 151;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Date";
			this.columnHeader3.Width = 128;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.SelectedPath = "C:\\Documents and Settings\\SampleUser\\Desktop";
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// browseButton
			// 
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(416, 285);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(80, 24);
			this.browseButton.TabIndex = 11;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// folderLabel
			// 
			this.folderLabel.Location = new System.Drawing.Point(124, 68);
			this.folderLabel.Name = "folderLabel";
			this.folderLabel.Size = new System.Drawing.Size(372, 28);
			this.folderLabel.TabIndex = 12;
			// 
			// FirmwareFile
			// 
			this.Controls.Add(this.folderLabel);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label1);
			this.Name = "FirmwareFile";
			this.Size = new System.Drawing.Size(576, 332);
			this.Load += new System.EventHandler(this.FirmwareFile_Load);
			this.Enter += new System.EventHandler(this.FirmwareFile_Enter);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.listView1, 0);
			this.Controls.SetChildIndex(this.browseButton, 0);
			this.Controls.SetChildIndex(this.folderLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		#region Private variables
		#endregion Private variables

		#region Event handlers
		private void FirmwareFile_Load(object sender, System.EventArgs e)
		{
		}
		protected override string OnWizardNext() 
		{
			// This page enables Next only while a row is selected, so item 0 exists. Column 1
			// holds the bare file name, e.g. folder C:\fw and a.bin give C:\fw\a.bin; column 0
			// holds the version.
			if (listView1.SelectedItems[0].SubItems.Count < 2)
				return null;
			Globals.FirmwareFile = CurrentPath + "\\" + listView1.SelectedItems[0].SubItems[1].Text;
			Globals.FirmwareVersion = listView1.SelectedItems[0].SubItems[0].Text;

			try 
			{
				// Any failure saving the folder is swallowed, so it never blocks moving on.
				Settings set  = new Settings("Firmwares.xml");
				set.FirmwaresDirectory = CurrentPath;
				set.SaveSettings();
			}
			catch (Exception)
			{
			}
			
			// Lets the page entered next take this page as its Back target, as the Enter handler
			// here does with m_LastPage.
			Globals.LastPage = this.Name;
			// Returning null or an empty string means the wizard will stay on
			// the current page.  Returning any string causes the WizardPage
			// with the same Name as the returned value to be displayed next.
			return "Download";
		}
		protected override string OnWizardBack() 
		{ 
			return m_LastPage; 
		}
		#endregion  Event handlers

		#region Private methods
		/// <summary>
		/// Reads the version text straight from an image. It finds the marker in the first 1000
		/// characters, skips the header fields before two offsets, jumps by their difference and
		/// decodes 100 bytes as ASCII. A missing file, a read error, or text without a recognised
		/// name and "(compressed)" gives an empty string.
		/// </summary>
		private string FirmwareVersion(string expression)
		{
			bool bIsQuabedor = false;
			string strVersion = "";

			if (System.IO.File.Exists(expression))
			{
				try 
				{
					string strText = ReadFile(expression);
					int	idx = strText.IndexOf("@(#)KERN", 0, 1000);
					if (idx > -1) 
					{
						//read header
						System.IO.FileStream fs = new System.IO.FileStream(expression, System.IO.FileMode.Open, System.IO.FileAccess.Read);
						System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
						if (idx > 0) 
						{
							//pad header
							br.ReadChars(idx);				
						}
						br.ReadChars(4);		//headeritem 1
						br.ReadChars(4);		//headeritem 2
						br.ReadInt16();			//headeritem 3
						br.ReadInt16();			//headeritem 4 
						br.ReadInt32();			//headeritem 5
						Int64 fv1 = br.ReadInt32();	//Start position
						Int64 fv2 = br.ReadInt32();	//End position
						// The marker position plus the offset difference gives where the version
						// text starts; e.g. a marker at 0 with offsets 32 and 4128 seeks to 4096.
						int cnt = (int)(fv2 - fv1);
						br.BaseStream.Position = idx + cnt;
						byte[] b = br.ReadBytes(100);
						var encoding = new System.Text.ASCIIEncoding();
						string name = encoding.GetString(b);
						strVersion = name;
						// Spaces are removed only for matching; strVersion keeps them.
						name = name.Replace(" ", "");
						if (name.IndexOf("Fingerprint8") > -1) 
						{
							bIsQuabedor = true;
						}
						else if (name.IndexOf("IPL2") > -1) 
						{
							bIsQuabedor = true;
						}
						
						if (bIsQuabedor) 
						{
							int idx2 = strVersion.IndexOf("(compressed)", 0);
							if (idx2 > 0) 
							{
								// Cuts one character before "(compressed)" and trims trailing
								// spaces, so "ABC 1.2 (compressed)" has the bracket at 8 and
								// yields "ABC 1.2".
								strVersion = strVersion.Substring(0, idx2-1).TrimEnd();
							}
							else 
							{
								bIsQuabedor = false;
							}
						}
					}
				}
				catch (Exception)
				{
					return "";
				}
			}	
			if (bIsQuabedor) 
			{ 
				return strVersion;
			}
			else 
			{ 
				return ""; 
			}
		}
		private string ReadFile(string @file) 
		{
			string strContents = "";
			try 
			{
				// Open our source file
				using (System.IO.StreamReader sr = new System.IO.StreamReader(@file)) 
				{
					strContents = sr.ReadToEnd();
				}
			} 
			catch (Exception ex) 
			{
				throw ex;
			}
			return (strContents);
		}
		
		/// <summary>
		/// Rebuilds the list from the top-level .bin files that the device reports a non-empty
		/// version for. Returns false for an empty path or any exception.
		/// </summary>
		private bool LoadListViewWithDetails(string path, bool loadDirectories, bool loadFiles)
		{
			if (path == "") 
				return false;

			try
			{
				listView1.Items.Clear();
				if(loadDirectories || loadFiles)
				{
					listView1.BeginUpdate();

					if(loadDirectories)
						System.IO.Directory.GetDirectories(path);

					if(loadFiles)
					{
						//our new bin
						ListViewItem item;
						FileSystemEntry fileEntry;
						string[] files = System.IO.Directory.GetFiles(path, "*.bin");
						string version = "";
						foreach(string strFile in files)
						{
							version = Globals.gobjDevice.GetFirmwareVersion(strFile);
							//only those that we reckogn
							if (version != "") 
							{
								// Columns are version, file name and last write time on a 12-hour
								// clock with AM/PM. Tag keeps a FileSystemEntry for the file.
								item = listView1.Items.Add(version);
								fileEntry = new FileSystemEntry(FileSystemEntryType.File, strFile);
								item.Tag = fileEntry;
								item.UseItemStyleForSubItems = false;
								System.IO.FileInfo info = new System.IO.FileInfo(strFile);
								ListViewItem.ListViewSubItem sub = item.SubItems.Add(info.Name);
								sub = item.SubItems.Add(info.LastWriteTime.ToString("yyyy-MM-dd hh:mm tt"));
							}
						}
					}
					
					listView1.EndUpdate();
				}
				return true;
			}
			catch 
			{
				return false;
			}
			finally
			{
				listView1.EndUpdate();
			}
		}
		private void LoadView(string path, bool loadDirectories, bool loadFiles)
		{
			if (path == "") 
				return;

			LoadListViewWithDetails(path, loadDirectories, loadFiles);
		}
		#endregion  Private methods

		#region Public methods
		#endregion  Public methods

		#region Public properties

		private string CurrentPath
		{
			get
			{
				if(currentPathIndex < 0 || currentPathIndex > pathsVisited.Count - 1)
					return string.Empty;

				return pathsVisited[currentPathIndex] as string;
			}
			set
			{
				// An exact match with the current path does nothing, so re-entering with the same
				// saved folder keeps the list and selection. Otherwise a case-insensitive match in
				// the history becomes current, or the path is appended and becomes current.
				if(value != CurrentPath)
				{
					bool pathExists = false;

					for(int i = 0; i < pathsVisited.Count; i++)
						if(string.Compare(value, pathsVisited[i] as string, true) == 0)
						{
							currentPathIndex = i;
							pathExists = true;
						}

					if(!pathExists)
					{
						for(int i = currentPathIndex + 1; i < pathsVisited.Count - 1; i++)
							pathsVisited.RemoveAt(i);

						currentPathIndex = pathsVisited.Add(value);
					}

					LoadView(value, false, true);
					// The reload clears the selection, so only Back stays enabled.
					base.Wizard.SetWizardButtons(WizardButton.Back);
				}
			}
		}
		private int CurrentPathIndex
		{
			get
			{
				return currentPathIndex;
			}
			set
			{
				currentPathIndex = value;
			}
		}

		#endregion  Public properties

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
				// Finds device info for the version text and the connected model among the
				// supported devices, and keeps it in Globals. An unsupported version only shows a
				// warning; Next is still enabled.
				Globals.gobjNewDeviceInfo = AliasFactory.CreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
				if (Globals.gobjNewDeviceInfo != null)
				{
					base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, "Quabedor doesn't support this firmware.\n\rIf you download it to the printer, Quabedor can't connect to the printer.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}
			}
			else
			{
				base.Wizard.SetWizardButtons(WizardButton.Back);
			}
		}

		private void FirmwareFile_Enter(object sender, System.EventArgs e)
		{
			// Arriving from another page stores that page as the Back target. If it equals
			// m_NextPage, Globals.LastPage is restored from the stored target instead.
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
			if (listView1.SelectedItems.Count > 0) 
			{
				base.Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			}
			else 
			{
				base.Wizard.SetWizardButtons(WizardButton.Back);
			}
			try 
			{
				Settings set  = new Settings("Firmwares.xml");
				set.LoadSettings();
				folderLabel.Text = set.FirmwaresDirectory;
				// The CurrentPath setter lists the saved folder. If the settings can't be read,
				// the page keeps its previous contents.
				CurrentPath = set.FirmwaresDirectory;
			}
			catch (Exception) 
			{
			}
		}

		private void directoryComboBox_Enter(object sender, System.EventArgs e)
		{
		}

		private void directoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Starts at the folder shown. OK reloads the list through CurrentPath, and any
				// exception is reported as an invalid directory.
				folderBrowserDialog1.SelectedPath = folderLabel.Text;
				folderBrowserDialog1.Description = "Please select the directory containing your firmware file.";
				if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
				{
					folderLabel.Text = folderBrowserDialog1.SelectedPath;
					CurrentPath = folderLabel.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "Not a valid directory!", "Error");
			}		
		}
	}
}
