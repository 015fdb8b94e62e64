/*
 * Shows the name, type, last-write time and size of one file or folder in a small user control.
 * Setting FileSystemEntry fills the labels from the file system in one pass. The labels reflect
 * the disk at that moment and change only when the property is set again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quabedor.FWWizard
{
    /// <summary>
    /// Summary description for Details.
    /// </summary>
    public class Details : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblDateModified;
        private System.Windows.Forms.Label lblSize;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The entry most recently assigned through FileSystemEntry; the labels describe it.
        /// </summary>
        private FileSystemEntry fileSystemEntry;

        public Details()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDateModified = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //
            // lblName
            //
            this.lblName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblName.Location = new System.Drawing.Point(13, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(123, 12);
            this.lblName.TabIndex = 0;
            //
            // lblType
            //
            this.lblType.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblType.Location = new System.Drawing.Point(13, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(123, 12);
            this.lblType.TabIndex = 0;
            //
            // lblDateModified
            //
            this.lblDateModified.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblDateModified.Location = new System.Drawing.Point(13, 40);
            this.lblDateModified.Name = "lblDateModified";
            this.lblDateModified.Size = new System.Drawing.Size(123, 27);
            this.lblDateModified.TabIndex = 0;
            //
            // lblSize
            //
            this.lblSize.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblSize.Location = new System.Drawing.Point(13, 72);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(123, 16);
            this.lblSize.TabIndex = 0;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblName,
                                                                          this.lblType,
                                                                          this.lblDateModified,
                                                                          this.lblSize});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "Details";
            this.Size = new System.Drawing.Size(150, 104);
            this.Load += new System.EventHandler(this.Details_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private void Details_Load(object sender, System.EventArgs e)
        {
        }

        internal FileSystemEntry FileSystemEntry
        {
            get
            {
                return fileSystemEntry;
            }
            // The value must not be null, because its EntryType is read right away. Folders get
            // "File Folder" and a short date. Files get "<extension> File", a long date and a
            // size; FileInfo.Extension keeps its dot, so ".bin" gives ".bin File" and a file with
            // no extension gives " File".
            set
            {
                fileSystemEntry = value;
                if (fileSystemEntry.EntryType == FileSystemEntryType.Directory)
                {
                    lblType.Text = "File Folder";
                    DirectoryInfo directoryInfo = null;
                    // An empty FullName blanks the name and date labels instead of building a
                    // DirectoryInfo, which throws ArgumentException on an empty path.
                    if (fileSystemEntry.FullName != String.Empty)
                    {
                        directoryInfo = new DirectoryInfo(fileSystemEntry.FullName);
                        lblDateModified.Text = "Date Modified: " + directoryInfo.LastWriteTime.ToString("M/d/yyyy h:mm tt");
                        lblName.Text = directoryInfo.Name;
                    }
                    else
                    {
                        lblDateModified.Text = "";
                        lblName.Text = "";
                    }
                    // One control serves both kinds of entry, so size is hidden for folders and
                    // shown again for files.
                    lblSize.Visible = false;
                }
                else
                {
                    lblName.Text = fileSystemEntry.Name;
                    FileInfo file = new FileInfo(fileSystemEntry.FullName);
                    lblType.Text = file.Extension + " File";
                    lblDateModified.Text = "Date Modified: " + file.LastWriteTime.ToString("dddd, MMMM d, yyyy, h:mm tt");
                    lblSize.Text = "Size: " + Utilities.FileSizeFromFileInfo(file);
                    lblSize.Visible = true;
                }
            }
        }
    }
}
