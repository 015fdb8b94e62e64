/*
 * A modal file picker built on a tree of drives, folders and files. ShowOpenFileDialog creates one
 * form held in a static field, loads the file-type patterns, shows it, then returns which button
 * closed it and the chosen path. Choosing a pattern rebuilds the tree, listing only files whose
 * extension matches. Folder contents load one level ahead of what is visible, so each expansion
 * fills the grandchildren of the expanding node. Clicking a node with no children copies its path
 * into the text box. Open closes the form only if that path, or the path plus the pattern's
 * extension, is an existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Quabedor.Shared
{
	public class CustomOpenFileDialog : Form
	{
		

		/// <summary>
		/// The form currently on screen, so that btnopen_Click can close it; it is set before
		/// ShowDialog and cleared once the result has been read.
		/// </summary>
		private static CustomOpenFileDialog newOpenFileDialog;
		private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Starts as null, which makes GetSubDirectoryNodes list every file in a folder; Open and
        /// Close set it just before the form shuts.
        /// </summary>
        public String _selectedFilePath;
		private System.Windows.Forms.Button btnopen;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ComboBox cmbTypesofFile;
		/// <summary>
		/// The pattern chosen in the combo box, such as "*.txt", used to filter files in the tree
		/// and to supply a default extension on Open.
		/// </summary>
		public string _selectedFileType;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Label lblTypesofFile;
        private TextBox txtFileName;
        /// <summary>
        /// Static result code: "1" after Open, "2" after Close, and null if the form was closed any
        /// other way.
        /// </summary>
        private static string Button_id;
		
		public CustomOpenFileDialog()
		{
			//
			// Required for Windows Form Designer support
			//
      
			InitializeComponent();
		}             
		 
		
		/// <summary>
		/// Returns { button code, path }; after Close the result is { "2", "" }, and after closing
		/// through the title bar it is { null, null }.
		/// </summary>
		public static object [] ShowOpenFileDialog(string [] fileTypes) 
		{
			 

			newOpenFileDialog = new CustomOpenFileDialog();
            newOpenFileDialog.Text = AppCfg.Globals.GetString("DlgOpen_ButtonTitle_Open");
            newOpenFileDialog.cmbTypesofFile.Items.AddRange(fileTypes);
			
			// This fires SelectedIndexChanged, which sets _selectedFileType before the tree is
			// first filled; an empty fileTypes array makes this line throw.
			newOpenFileDialog.cmbTypesofFile.SelectedIndex = 0;
            // Cleared before each show, so a result left in the static field by an earlier dialog
            // is not returned.
            Button_id = null;
			newOpenFileDialog.ShowDialog();


            // Both results are copied out before the form is disposed and the static reference is
            // dropped.
            object[] myarray = new object[2];
            myarray[0] = Button_id;
            myarray[1] = newOpenFileDialog.SelectedFilePath;
            newOpenFileDialog.Dispose();
            newOpenFileDialog = null;
            return myarray;
		} 

        public string SelectedFilePath
        {
            get
            {
                return this._selectedFilePath;
            }
            set { this._selectedFilePath = value; }
        }
			  
		/// <summary>
		/// Rebuilds the tree from scratch with one root node per logical drive, each filled with
		/// its immediate folders and files.
		/// </summary>
		private void FillDirectoryTree()
		{
			
			treeView1.BeginUpdate();
            treeView1.Nodes.Clear();

            string[] dirs = Environment.GetLogicalDrives();
            foreach (string dir in dirs)
            {
			    try
				{
					
					// The result is unused, but if the drive cannot be read (for example, a drive
					// with no media) this call throws before the node is added, so that drive is
					// left out.
					string[] subdirs = Directory.GetDirectories(dir);
                    TreeNode node = new TreeNode(dir);
					treeView1.Nodes.Add(node);
					this.GetSubDirectoryNodes(node,true);	
				}
                catch (System.IO.IOException)
				{
                   
				}
				catch(Exception e1) // more general
				{
                    
				}
			}
            

			treeView1.EndUpdate();
		}

		/// <summary>
		/// Replaces parentNode's children with its non-hidden subfolders, then any matching files.
		/// A node whose path is a file returns early, so it can safely be passed in. Any failure,
		/// such as access denied, is swallowed, leaving the node with whatever children it had at
		/// that point.
		/// </summary>
		private void GetSubDirectoryNodes(TreeNode parentNode,bool getFileNames)
		{		
			try
			{
				DirectoryInfo dirInfo = new DirectoryInfo(parentNode.FullPath);
				
				// If the selected item is not a folder, exit the function

				if((dirInfo.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
				{
					return;
				}

				// If the selected item is a folder, clear its child nodes and get the 
				// sub-directories in the selected folder
				// then add the sub-folders, and the files 
				

				parentNode.Nodes.Clear();
				string[] subdirs = Directory.GetDirectories(parentNode.FullPath);
				// For each sub-dir
				foreach(string subdir in subdirs)
				{
					DirectoryInfo subdirInfo = new DirectoryInfo(subdir);

					// Exclude hidden folders from the display
					if((subdirInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						TreeNode subNode = new TreeNode(subdirInfo.Name);
						parentNode.Nodes.Add(subNode);
					}
				}
 
				if (getFileNames) 
				{
                    string[] fileNames;
                    // While no path has been chosen this field is null, so every file is listed;
                    // otherwise its value is passed to GetFiles as a search pattern.
                    if (_selectedFilePath != null)
                    {
                        fileNames = Directory.GetFiles(parentNode.FullPath,_selectedFilePath);
                    }
                    else
                    {
                        fileNames = Directory.GetFiles(parentNode.FullPath);
                    }

					foreach (string fileName in fileNames)
					{
						FileInfo fileInfo = new FileInfo(fileName);
						
						// For "Notes.Txt" this gives "TXT", which is compared with the pattern
						// "*.txt" after it becomes "TXT"; the pattern "*.*" becomes "*" and
						// matches every file.
						string szExtenion = Path.GetExtension(fileName).ToUpper().Replace(".","");

                        string szFileType = this._selectedFileType;
					
						szFileType = szFileType.Replace("*.","").ToUpper();
						if(szFileType == "*")
						{
							TreeNode fileNode = new TreeNode(fileInfo.Name);
                            parentNode.Nodes.Add(fileNode);
							fileNode.ImageIndex = 0;
							fileNode.SelectedImageIndex = 3;	
						}
						else
						{
							if(szExtenion == szFileType)
							{
								
								TreeNode fileNode = new TreeNode(fileInfo.Name);
                                parentNode.Nodes.Add(fileNode);
								fileNode.ImageIndex = 0;
								fileNode.SelectedImageIndex = 3;	
							}
						}
					}
				}
			}
			catch
			{
			
			}
	
		}

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves the form with a cancel result: code "2" and an empty path.
            CustomOpenFileDialog.Button_id = "2";
            this.SelectedFilePath = "";
            this.Close();

            
        }

        private void btnopen_Click(object sender, EventArgs e)
        {
            // The typed path is trimmed first; an empty box shows an error and keeps the form
            // open.
            if (this.txtFileName.Text.Trim() != "")
            {
                String extension = this._selectedFileType;
                if (File.Exists(this.txtFileName.Text.Trim()))
                {
                    CustomOpenFileDialog.Button_id = "1";
                    this.SelectedFilePath = this.txtFileName.Text.Trim();
                    newOpenFileDialog.Close();
                }
                else
                {
                    // Falls back to appending the pattern's extension without its star, so
                    // "report" with "*.txt" is tried as "report.txt".
                    if (File.Exists(this.txtFileName.Text.Trim()+extension.Replace("*","")))
                    {
                        CustomOpenFileDialog.Button_id = "1";
                        this.SelectedFilePath = this.txtFileName.Text.Trim() + extension.Replace("*", "");
                        newOpenFileDialog.Close();
                    }
                    else
                    {    
                        CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("File_SOurceFileData_FileNotFound"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                    }
                }
            }
            else
            {
                CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("OpenDlg_MsgBody_SelectFile"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
                
            }
        }
     
        /// <summary>
        /// Returns the text after the last backslash: "C:\a\b.txt" gives "b.txt", and a string with
        /// no backslash is returned whole because LastIndexOf gives -1.
        /// </summary>
        private string GetFileName(String szPath)
        {
          int i=szPath.LastIndexOf("\\");
          return szPath.Substring(i + 1);
        }
 

        private void cmbTypesofFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilding the whole tree here collapses any folders the user had expanded.
            this._selectedFileType = cmbTypesofFile.SelectedItem.ToString();
             FillDirectoryTree();
        }

        private void lblTypesofFile_Click(object sender, EventArgs e)
        {
        }

        private void lblFilename_Click(object sender, EventArgs e)
        {

        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
              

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomOpenFileDialog));
          this.treeView1 = new System.Windows.Forms.TreeView();
          this.btnopen = new System.Windows.Forms.Button();
          this.btnClose = new System.Windows.Forms.Button();
          this.cmbTypesofFile = new System.Windows.Forms.ComboBox();
          this.lblFilename = new System.Windows.Forms.Label();
          this.lblTypesofFile = new System.Windows.Forms.Label();
          this.txtFileName = new System.Windows.Forms.TextBox();
          this.SuspendLayout();
          // 
          // treeView1
          // 
          this.treeView1.Location = new System.Drawing.Point(12, 12);
          this.treeView1.Name = "treeView1";
          this.treeView1.Size = new System.Drawing.Size(458, 249);
          this.treeView1.TabIndex = 0;
          this.treeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDoubleClick);
          this.treeView1.LostFocus += new System.EventHandler(this.treeView1_LostFocus);
          this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
          this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
          this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
          // 
          // btnopen
          // 
          this.btnopen.Location = new System.Drawing.Point(393, 277);
          this.btnopen.Name = "btnopen";
          this.btnopen.Size = new System.Drawing.Size(75, 23);
          this.btnopen.TabIndex = 1;
          this.btnopen.Text = "Open";
          this.btnopen.UseVisualStyleBackColor = true;
          this.btnopen.Click += new System.EventHandler(this.btnopen_Click);
          // 
          // btnClose
          // 
          this.btnClose.Location = new System.Drawing.Point(393, 306);
          this.btnClose.Name = "btnClose";
          this.btnClose.Size = new System.Drawing.Size(75, 23);
          this.btnClose.TabIndex = 2;
          this.btnClose.Text = "Close";
          this.btnClose.UseVisualStyleBackColor = true;
          this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
          // 
          // cmbTypesofFile
          // 
          this.cmbTypesofFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbTypesofFile.FormattingEnabled = true;
          this.cmbTypesofFile.Location = new System.Drawing.Point(120, 306);
          this.cmbTypesofFile.Name = "cmbTypesofFile";
          this.cmbTypesofFile.Size = new System.Drawing.Size(253, 21);
          this.cmbTypesofFile.TabIndex = 4;
          this.cmbTypesofFile.SelectedIndexChanged += new System.EventHandler(this.cmbTypesofFile_SelectedIndexChanged);
          // 
          // lblFilename
          // 
          this.lblFilename.AutoSize = true;
          this.lblFilename.Location = new System.Drawing.Point(12, 277);
          this.lblFilename.Name = "lblFilename";
          this.lblFilename.Size = new System.Drawing.Size(55, 13);
          this.lblFilename.TabIndex = 5;
          this.lblFilename.Text = "File name:";
          this.lblFilename.Click += new System.EventHandler(this.lblFilename_Click);
          // 
          // lblTypesofFile
          // 
          this.lblTypesofFile.AutoSize = true;
          this.lblTypesofFile.Location = new System.Drawing.Point(12, 306);
          this.lblTypesofFile.Name = "lblTypesofFile";
          this.lblTypesofFile.Size = new System.Drawing.Size(70, 13);
          this.lblTypesofFile.TabIndex = 6;
          this.lblTypesofFile.Text = "Types of File:";
          this.lblTypesofFile.Click += new System.EventHandler(this.lblTypesofFile_Click);
          // 
          // txtFileName
          // 
          this.txtFileName.Location = new System.Drawing.Point(120, 277);
          this.txtFileName.Name = "txtFileName";
          this.txtFileName.Size = new System.Drawing.Size(253, 20);
          this.txtFileName.TabIndex = 7;
          this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
          // 
          // CustomOpenFileDialog
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(482, 339);
          this.Controls.Add(this.txtFileName);
          this.Controls.Add(this.lblTypesofFile);
          this.Controls.Add(this.lblFilename);
          this.Controls.Add(this.cmbTypesofFile);
          this.Controls.Add(this.btnClose);
          this.Controls.Add(this.btnopen);
          this.Controls.Add(this.treeView1);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "CustomOpenFileDialog";
          this.Text = "CustomOpenFileDialog";
          this.Load += new System.EventHandler(this.CustomOpenFileDialog_Load);
          this.ResumeLayout(false);
          this.PerformLayout();

		}
		#endregion

        private void treeView1_LostFocus(object sender, EventArgs e)
        {
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
          ((TreeView)sender).SelectedNode = e.Node;
           // Any node without descendants counts as a file, so an empty folder's path is copied
           // too; Open then rejects it because File.Exists is false for folders.
           if (treeView1.SelectedNode.GetNodeCount(true)==0)
           {
               txtFileName.Text = treeView1.SelectedNode.FullPath.ToString();
               // A drive root's text already ends in a backslash, so FullPath joins "C:\" and
               // "Windows" into "C:\\Windows"; this collapses the doubled separator.
               txtFileName.Text = txtFileName.Text.Replace("\\\\", "\\");
           }
        }

        private void treeView1_MouseClick(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.GetNodeCount(false) == 0)
            {
                txtFileName.Text = treeView1.SelectedNode.FullPath.ToString();
                txtFileName.Text = txtFileName.Text.Replace("\\\\", "\\");
            }
        }

        public void Getfullpathagain()
        {
           
        }

        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Unlike the click handler, this checks for a null selection, because a double-click
            // can land where no node is selected.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.GetNodeCount(true) == 0)
            {
                txtFileName.Text = treeView1.SelectedNode.FullPath.ToString();
                txtFileName.Text = txtFileName.Text.Replace("\\\\", "\\");
            }
        }

        /// <summary>
        /// Fills each child of the expanding node so that those children show expand markers before
        /// they are opened; file children return early in GetSubDirectoryNodes.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
           
            treeView1.BeginUpdate();
            foreach (TreeNode childNode in e.Node.Nodes)
            {
                GetSubDirectoryNodes(childNode, true);
            }

            treeView1.EndUpdate();
        }

        /// <summary>
        /// Runs during ShowDialog, after the combo box already holds a pattern, so this second fill
        /// uses that filter.
        /// </summary>
        private void CustomOpenFileDialog_Load(object sender, EventArgs e)
        {
            this.lblFilename.Text = AppCfg.Globals.GetString("DlgOpenSave_Label_FileName") + " :";
            this.lblTypesofFile.Text = AppCfg.Globals.GetString("DlgOpen_Label_FileType") + " :";
            this.btnopen.Text = AppCfg.Globals.GetString("DlgOpen_ButtonTitle_Open");
            this.btnClose.Text = AppCfg.Globals.GetString("Dialog_Button_Cancel");
            FillDirectoryTree();  
        }
 
	}
}
