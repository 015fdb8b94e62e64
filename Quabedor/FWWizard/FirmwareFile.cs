/*
 * Wizard page that lists firmware files from a chosen folder and turns the user's pick into shared
 * wizard state. Entering the page restores the saved folder. Setting CurrentPath records the
 * folder in a small history and reloads the list, which keeps only files whose platform matches
 * the connected device. Selecting a row may rewrite its name and checks it with AliasFactory. Next
 * repeats that rewrite, then stores the alias, file path and version in Globals, saves the folder
 * to user settings and names the "Download" page.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

using Quabedor.Shared.Utilities;
using Quabedor.DeviceInfoCollector;
using Quabedor.WizardTemplate;

#endregion

#region FWWiz namespace

namespace Quabedor.FWWizard
{
	#region FirmwareFile public class

	///<summary>
	///The FirmwareFile class implements the
	///Firmware File page of the Firmware Update Wizard.
	///</summary>

	public class FirmwareFile : InteriorWizardPage
	{
		#region private variable declarations

		///<summary>
		///Windows designer variables
		///</summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label folderLabel;

		/// <summary>
		/// Page name that Back returns to; FirmwareFile_Enter sets it from Globals.LastPage.
		/// </summary>
		private string m_LastPage = "";
		/// <summary>
		/// Compared with Globals.LastPage on entry to tell an arrival from that page apart from any
		/// other.
		/// </summary>
		private string m_NextPage = "";
		/// <summary>
		/// Index into pathsVisited of the folder shown; -1 means none, and CurrentPath then reads
		/// as an empty string.
		/// </summary>
		private int currentPathIndex = -1;
		/// <summary>
		/// History of folders set through CurrentPath; a folder is added only when no
		/// case-insensitive match exists, so it holds no duplicates.
		/// </summary>
		private ArrayList pathsVisited = new ArrayList(10);
		#endregion

		#region Construction/Destruction

		///<summary>
		///Constructor
		///</summary>
		public FirmwareFile()
		{
			InitializeComponent();
		}

		///<summary>
		///Destructor
		///</summary>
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
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
																													  ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
																													  ""}, -1);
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
			this.folderBrowserDialog1.SelectedPath = "C:\\Documents and Settings\\jdoe\\Desktop";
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
		#endregion


		#endregion

		#region public methods

		#endregion	


		#region events
		private void FirmwareFile_Load(object sender, System.EventArgs e)
		{
		}

		#region protected method overrides

		///<summary>
		///Called before the FirmwareFile page loses focus to
		/// another page. This method performs validation
		/// for this page before passing control to the
		/// next page.
		///</summary>
		///<returns>
		///Control passes to the wizard only if this method
		///does not throw an exception so return form name
		///of the next page.
		///</returns>
		protected override string OnWizardNext()
		{
			// The designer's blank rows have no Filename column.
			if (listView1.SelectedItems[0].SubItems.Count < 2)
				return null;
			try
			{
				// The finally block puts the default cursor back even if alias creation throws.
				Cursor.Current = Cursors.WaitCursor;
				
				// Only FENSANOR and DELTA devices get the selected name rewritten. The platform is
				// matched by its upper-cased enum name.
				if (Globals.gobjDevice.PlatformID.ToString().ToUpper().Equals("FENSANOR") || Globals.gobjDevice.PlatformID.ToString().ToUpper().Equals("DELTA"))
				{
					// Example: on a DaldeBex device a row named "FP 1.0" becomes "DaldeBex 1.0"
					// before the alias is built. A row already renamed by the selection handler no
					// longer contains "FP" and is left as it is.
					if (Globals.gobjDevice.Firmware.Contains("DaldeBex"))
					{
						if (listView1.SelectedItems[0].SubItems[0].Text.Contains("FP"))
						{
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("FP", "DaldeBex");
						}
						Globals.gobjNewDeviceInfo = AliasFactory.CreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
					else if (Globals.gobjDevice.Firmware.Contains("IPL"))
					{
						// On IPL devices both the prefix and "8." change, so "FP 8.10" turns into
						// "IPL 2.10"; rows without "FP" pass through unchanged.
						if (listView1.SelectedItems[0].SubItems[0].Text.Contains("FP"))
						{
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("FP", "IPL");
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("8.", "2.");
						}
						Globals.gobjNewDeviceInfo = AliasFactory.CreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
					else
					{
						Globals.gobjNewDeviceInfo = AliasFactory.CreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
				}
				else
				{
					Globals.gobjNewDeviceInfo = AliasFactory.CreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
				}
				
				// The Filename column is joined to the current folder with a backslash, so folder
				// X and file a.bin give X\a.bin.
				Globals.FirmwareFile = CurrentPath + "\\" +  listView1.SelectedItems[0].SubItems[1].Text;
				// The version comes from the Name column after the rewrite above, then gets the
				// same DaldeBex rename for DaldeBex devices.
				Globals.FirmwareVersion = listView1.SelectedItems[0].SubItems[0].Text;
				if(Globals.gobjDevice.Firmware.Contains("DaldeBex"))
				{
					if (Globals.FirmwareVersion.Contains("FP"))
					{
						Globals.FirmwareVersion = Globals.FirmwareVersion.Replace("FP", "DaldeBex");
					}
					else
					{
						Globals.FirmwareVersion = Globals.FirmwareVersion.Replace("IPL", "DaldeBex");
					}
				}
				

				// Saving the folder lets FirmwareFile_Enter open it again on the next visit; a
				// failure here does not stop the move to the next page.
				try
				{
					Settings userSettings = Quabedor.Application.Instance.Settings;
					userSettings.FirmwaresDirectory = CurrentPath;
					userSettings.SaveSettings();

				}
				catch(Exception)
				{
					// ignore exception, default settings will be used
				}

				// Marks this page as the one just left; FirmwareFile_Enter compares this value on
				// later arrivals.
				Globals.LastPage = this.Name;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			
			return "Download";
		}


		///<summary>
		///Called before the FirmwareFile page gets focus from
		//another page. This method performs validation
		/// for this page before passing control to the
		/// previous page.
		///</summary>
		///<returns>
		///Control passes to the wizard only if this method
		///does not throw an exception so return form name
		///of the next page.
		///</returns>
		protected override string OnWizardBack()
		{
			return m_LastPage;
		}
		#endregion

		#endregion

		#region private methods
		/// <summary>
		/// Reads a version string from a firmware binary. It finds "@(#)KERN" in the text-decoded
		/// file, then reads the header after those 8 bytes. The header holds two Int16 and three
		/// Int32 values, and the last two differ by the offset to a block whose first 100 bytes are
		/// taken as text. A missing file, any failure, or text without the expected markers yields
		/// an empty string.
		/// </summary>
		private string FirmwareVersion(string expression)
		{
			// search the binary firmware file for the header line that identifies the firmware version

			bool foundIt = false;
			string version = "";

			if (File.Exists(expression))
			{
				try
				{
					string inbuf = this.ReadFile(expression);
                
					// IndexOf with a count of 1000 throws when the text is shorter than that, and
					// the catch below then returns an empty string.
					int ndx = inbuf.IndexOf("@(#)KERN", 0, 1000);

					if (ndx > -1)
					{
						FileStream fs = new FileStream(expression, FileMode.Open, FileAccess.Read);
						BinaryReader br = new BinaryReader(fs);

						if (ndx > 0)
						{
							br.ReadChars(ndx);  
						}
						
						br.ReadChars(4);  // @(#)
						br.ReadChars(4);  // KERN

						Int16 hdrlen = br.ReadInt16();
						Int16 hdr_triple9_hdrsize = br.ReadInt16();
						Int32 hdr_word2 = br.ReadInt32();
						Int32 binhdr_addr = br.ReadInt32();
						Int32 binhdr_array = br.ReadInt32();

						// Example: binhdr_addr 0x1000 and binhdr_array 0x1040 give 64, so reading
						// resumes 64 bytes past the marker's start.
						Int32 ndx_to_binhdr = binhdr_array - binhdr_addr;

						br.BaseStream.Position = (ndx + ndx_to_binhdr);

						// the string information starts at the byte 36 in the binheader array
						// the firmware version string is of a semi-variable length. We will read the 
						// maximum number of bytes that it could be. This will capture the build information. 

						byte[] bf = br.ReadBytes(100); // 100 chars should be enough, but may need adjusting
      
						ASCIIEncoding ascii = new ASCIIEncoding();
						string s = ascii.GetString(bf);
				
						version = s;

						// Spaces are dropped only for the marker test; version keeps the original
						// text.
						s = s.Replace(" ", "");   // remove spaces

						if (s.IndexOf("Fingerprint8") > -1)
						{
							foundIt = true;
						}
						else if (s.IndexOf("IPL2") > -1)
						{
							foundIt = true;
						}

						if (foundIt)
						{
							// The text is cut before "(compressed)". For "ABC (compressed)" the
							// index is 4 and Substring(0, 3) gives "ABC". Text without it, or
							// starting with it, counts as not found.
							int ndx2 = version.IndexOf("(compressed)", 0);
					
							if (ndx2 > 0)
							{
								version = version.Substring(0, ndx2-1).TrimEnd();
							}
							else
							{
								foundIt = false;
							}
						}
					}
				}
				catch (Exception)
				{
					return "";
				}
			}

			if (foundIt)
			{
				return version;
			}
			return "";

		}	

		/// <summary>
		/// Reads the whole file as text with StreamReader; any error is rethrown to the caller.
		/// </summary>
		private string ReadFile(string file)
		{
			string filebuf = "";

			try
			{
				using (StreamReader sr = new StreamReader(file))
				{ 
					filebuf = sr.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
				
			return filebuf;
		}

		
		/// <summary>
		/// Clears the list and refills it from path. A file is added only if FirmwareInfo.GetInfo
		/// succeeds and its PlatformID equals the connected device's. Each row gets a display name,
		/// a FileSystemEntry tag, the file name and the last write time. An empty path returns
		/// false without clearing; a failure outside the per-file catch returns false.
		/// </summary>
		private bool LoadListViewWithDetails(string path, bool loadDirectories, bool loadFiles)
		{
			if(path == String.Empty)
			{
				return false;
			}

			try
			{
				this.listView1.Items.Clear();

				if (loadDirectories || loadFiles)
				{
					listView1.BeginUpdate();

					if (loadDirectories)
					{
						Directory.GetDirectories(path);
					}
					
					if (loadFiles)
					{
						String[] firmwareFiles;
						FirmwareInfo info;
						ListViewItem listViewItem;
						FileSystemEntry fsentry;
					
						firmwareFiles = Directory.GetFiles(path, "*.*");

						foreach (string file in firmwareFiles)
						{
							// A file that GetInfo or the name building rejects is skipped rather
							// than ending the load.
							try
							{
								info = FirmwareInfo.GetInfo(file);

								if (info.PlatformID == Globals.gobjDevice.PlatformID)
								{
									if(info.PrinterLanguage == FirmwareInfo.enumPrinterLanguage.DaldeBex)
									{
										// we have an IPDL Engine so lets' construct the FP file name to make names consistant

										string fpName = ""; 

										// FENSANOR images get a major digit chosen by the device
										// prefix. Other platforms join the device prefix to the
										// image text from its first space, so device "FP 1.0" and
										// FullName "Y 10.2" give "FP 10.2".
										if (info.PlatformID == FirmwareInfo.enumPlatformID.FENSANOR)
										{
											// A-series lets us know the hard coded version

											string fpver = "";
											// bl is the device firmware text up to its first
											// space; a firmware string without a space makes
											// Substring throw, and the file is skipped.
											string bl = Globals.gobjDevice.Firmware.Substring(0, Globals.gobjDevice.Firmware.IndexOf(" "));
						
											if (bl.Contains("IPL"))
											{
												// Example: bl "IPL" and FullName "X 9.10". Cutting
												// from the space gives " 9.10", and Substring(2)
												// drops the space and the "9", leaving ".10". So
												// fpver is "2.10" and fpName "IPL 2.10".
												fpver = "2" + info.FullName.Substring(info.FullName.IndexOf(" ")).Substring(2);
											}

											else
											{
												fpver = "8" + info.FullName.Substring(info.FullName.IndexOf(" ")).Substring(2);
											}                 
											fpName = bl + " " + fpver;
										}
										else
										{
											// get current bootloader version from connectes device (this code runs while device is connected atll times)
											// splice the needed information from the IPDL binary to construct the date location field

											fpName = Globals.gobjDevice.Firmware.Substring(0, Globals.gobjDevice.Firmware.IndexOf(" ")) + info.FullName.Substring(info.FullName.IndexOf(" "));  
										}
										listViewItem = listView1.Items.Add(fpName);
									}

									else
									{
										listViewItem = listView1.Items.Add(info.FullName);
									}

									fsentry = new FileSystemEntry(FileSystemEntryType.File, file);
									listViewItem.Tag = fsentry;
									listViewItem.UseItemStyleForSubItems = false;

									FileInfo fileInfo = new FileInfo(file);
									listViewItem.SubItems.Add(fileInfo.Name);
									// hh with tt gives a 12-hour clock with an AM/PM marker, for
									// example 03:05 PM.
									listViewItem.SubItems.Add(fileInfo.LastWriteTime.ToString("yyyy-MM-dd hh:mm tt"));
								}
							}
							catch
							{
								// ignore the file
							}
						}
					}

					this.listView1.EndUpdate();
				}

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				this.listView1.EndUpdate();
			}
		}




		private void LoadView (string path, bool loadDirectories, bool loadFiles)
		{
			if (path == String.Empty)
			{
				return;
			}

			bool retVal = LoadListViewWithDetails(path, loadDirectories, loadFiles);
		}


		#endregion
		

		/// <summary>
		/// Each selection change renames the chosen row as OnWizardNext does and checks it with
		/// AliasFactory.CanCreateAlias. Next is enabled whether or not the check passes; a failed
		/// check only shows a warning first. With nothing selected only Back is enabled.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool canCreate = false;

			if (listView1.SelectedItems.Count > 0 )
			{
				if (Globals.gobjDevice.PlatformID.ToString().ToUpper().Equals("FENSANOR") || Globals.gobjDevice.PlatformID.ToString().ToUpper().Equals("DELTA"))
				{
					if (Globals.gobjDevice.Firmware.Contains("DaldeBex"))
					{
						if (listView1.SelectedItems[0].SubItems[0].Text.Contains("FP"))
						{
							// The rename changes the row's displayed Name column, so the list
							// keeps showing the rewritten name after the selection moves.
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("FP", "DaldeBex");
						}
						canCreate = AliasFactory.CanCreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
					else if (Globals.gobjDevice.Firmware.Contains("IPL"))
					{
						if (listView1.SelectedItems[0].SubItems[0].Text.Contains("FP"))
						{
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("FP", "IPL");
							listView1.SelectedItems[0].Text = listView1.SelectedItems[0].Text.Replace("8.", "2.");
						}
						canCreate = AliasFactory.CanCreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
					else
					{
						canCreate = AliasFactory.CanCreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
					}
				}
				else
				{
					canCreate = AliasFactory.CanCreateAlias(listView1.SelectedItems[0].Text, Globals.gobjDevice.Model, Globals.SupportedDevices);
				}
				
				if(canCreate)
				{ 
					Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}
				else
				{
					MessageBox.Show(this, "Unsupported firmware. If you download it may cause\n\rPrintSet 4 problem to reconnect your printer.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next); 
				}
			}
			else
			{
				Wizard.SetWizardButtons(WizardButton.Back);
			}
		}


		/// <summary>
		/// Updates the Back target, sets the buttons from the current selection and restores the
		/// saved folder. An arrival from the page in m_NextPage puts Globals.LastPage back to the
		/// stored Back target; an arrival from any other page becomes the new Back target.
		/// Assigning CurrentPath reloads the list only when the folder differs from the one shown.
		/// </summary>
		private void FirmwareFile_Enter(object sender, System.EventArgs e)
		{
			// When Globals.LastPage already names this page, as after OnWizardNext, the Back
			// target is kept.
			if (this.Name != Globals.LastPage)
			{
				if (Globals.LastPage != m_NextPage)
				{
					m_LastPage	= Globals.LastPage;
				}
				else
				{
					Globals.LastPage = m_LastPage;
				}

			}
			if (listView1.SelectedItems.Count > 0 )
			{
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
			
			}
			else
			{
				Wizard.SetWizardButtons(WizardButton.Back);
			}

			// load firmwares directory, if any
			try
			{
				Settings userSettings = Quabedor.Application.Instance.Settings;
				folderLabel.Text = userSettings.FirmwaresDirectory;
				CurrentPath = userSettings.FirmwaresDirectory;

			}
			catch(Exception)
			{
				// ignore exception, default settings will be used
			}
		}

		private void directoryComboBox_Enter(object sender, System.EventArgs e)
		{
		}

		private void directoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}



		/// <summary>
		/// The dialog opens at the folder in the label. On OK the new folder goes to the label and
		/// to CurrentPath, which reloads the list. Any exception is reported as an invalid
		/// directory.
		/// </summary>
		private void browseButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.folderBrowserDialog1.SelectedPath = folderLabel.Text;
				this.folderBrowserDialog1.Description = "Please select the directory containing your firmware file." ;

				if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
				{
					folderLabel.Text = this.folderBrowserDialog1.SelectedPath;
					CurrentPath = folderLabel.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "Not a valid directory!", "Error");
			}
		}

		#region private properties
		/// <summary>
		/// The getter reads the history entry at currentPathIndex. Setting a different folder moves
		/// the index to a case-insensitive match in the history, or else appends the folder. Either
		/// way the list reloads and only Back is enabled, since the reload clears the selection.
		/// Setting the folder already shown does nothing.
		/// </summary>
		private string CurrentPath
		{
			get
			{
				if (currentPathIndex < 0 || currentPathIndex > (pathsVisited.Count - 1))
				{
					return String.Empty;
				}

				return pathsVisited[currentPathIndex] as string;
			}
			set
			{
				if (value != this.CurrentPath)
				{
					bool alreadyFoundIt = false;
					for (int i = 0; i < pathsVisited.Count; i++)
					{
						if (String.Compare(value, (string) pathsVisited[i], true) == 0)
						{
							// With several matches the last one would win, but adding only missing
							// folders keeps a single match.
							currentPathIndex = i;
							alreadyFoundIt = true;
						}
					}

					if (!alreadyFoundIt)
					{
						for (int i = currentPathIndex + 1; i < pathsVisited.Count - 1; i++)
						{
							pathsVisited.RemoveAt(i);
						}
						currentPathIndex = pathsVisited.Add(value);
					}
					this.LoadView(value, false, true);
					Wizard.SetWizardButtons(WizardButton.Back);
				}
			}
		}

        /// <summary>
        /// Reads or sets the raw index without reloading the list.
        /// </summary>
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
        #endregion
    }
		#endregion
}
	#endregion
