/*
 * Lets the user pick an image file on disk and record it as a pending image resource of the
 * device, asking for an ID and name according to the current printer command language. The
 * language is read from the device's parameters both on load, to set up the input boxes, and again
 * on each add. In ESCP and XSim modes the add also rewrites a language-specific alias file on disk
 * so that the image's upper-cased file name maps to the typed ID. The add handler validates the
 * input, refuses names already on the printer, updates the alias file, then adds an Image to the
 * collection given to the constructor and calls Accept on the device. OK runs the same add and
 * closes only on success, while Cancel just closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using System.Media;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration.Resource;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.Shared;
using File = System.IO.File;

namespace Quabedor.HCD.Core.UserInterface
{
    /// <summary>
    /// Dialog for adding an image resource to the device.
    /// </summary>
    public class DlgCreateImage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container, disposed with the form when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAddImage;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Last path picked in the browse dialog after backslash cleanup; the add reads the text
        /// box instead, so a typed path works as well.
        /// </summary>
        private string filepath = "";
        /// <summary>
        /// Set true only at the very end of a successful add; btnOK_Click clears it before calling
        /// the add and reads it afterwards to decide whether to close.
        /// </summary>
        private bool _added = false;
        /// <summary>
        /// Greedy groups split an alias line, e.g.
        /// "&lt;ID&gt;3&lt;NAME&gt;LOGO1&lt;IMAGE&gt;LOGO.PCX" gives id "3", name "LOGO1" and image
        /// "LOGO.PCX".
        /// </summary>
        private string ESCPPattern = @"<ID>(?<id>.*)<NAME>(?<name>.*)<IMAGE>(?<image>.*)";
        /// <summary>
        /// XSim alias lines have no name part, e.g. "&lt;ID&gt;5&lt;IMAGE&gt;LOGO.PCX" gives id "5"
        /// and image "LOGO.PCX".
        /// </summary>
        private string XSimPattern = @"<ID>(?<id>.*)<IMAGE>(?<image>.*)";
        private static bool[] bSelected;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Source of the user and device configurations, the alias file paths and Accept.
        /// </summary>
        private Device.HcdDevice _device;
        /// <summary>
        /// Receives the new image, while the duplicate check and the hash-ID removal work on
        /// _device.UserConfig.Resources.
        /// </summary>
        private Configuration.Resource.ResourceCol _resources;
        private string[] _printerImagesList;
        private System.Windows.Forms.Button cmdBrowse;
        private GroupBox grpBoxInstalledID;
        private TextBox txtName;
        private Label lblName;
        private Label lblID;
        private TextBox txtID;
        /// <summary>
        /// Shows the ID range text set in the designer and is visible only in XSim mode.
        /// </summary>
        private Label lblXsimID;
        private Label lblSelectImage;
        /// <summary>
        /// Filled by the browse button but also editable by hand, so the add checks it itself.
        /// </summary>
        private TextBox txtSelectedImage;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DlgCreateImage(Shared.IDevice device, Configuration.Resource.ResourceCol resources)
        {
            // Creates the controls and hooks up the Load handler, so it must run before any
            // control is touched.
            InitializeComponent();
            // The device must be an HcdDevice, or this cast throws InvalidCastException.
            _device = (Device.HcdDevice)device;
            _resources = resources;
        }

        /// <summary>
        /// Validates in order: a non-blank path, an existing file, then the ID and name the current
        /// language needs. Each failure shows a message and returns with _added left false. After
        /// that it rejects duplicates, updates the alias file and adds the pending image.
        /// </summary>
        private void btnAddImage_Click(object sender, System.EventArgs e)
        {
            if (txtSelectedImage.Text.Trim() == "")
            {
                CustomMessageBox1.ShowBox(this, Globals.GetString("CreateImageDlg_MsgBody_SelectImageFile"), Globals.GetString("MainPage_Menu_AddImage"),
                                      "Error", Globals.GetString("Dialog_Button_OK"));
                return;
            }
            if (!File.Exists(txtSelectedImage.Text))
            {
                CustomMessageBox1.ShowBox(this, Globals.GetString("CreateImageDlg_MsgBody_ImageFileInaccessible"), Globals.GetString("General_String_Error"),
                                      "Error", Globals.GetString("Dialog_Button_OK"));
                return;
            }
            else
            {
                // ESCP needs both an ID and a name; XSim needs only an ID; other languages need
                // neither.
                if (IsESCPRunning())
                {
                    if (txtID.Text.Trim() == "")
                    {
                        CustomMessageBox1.ShowBox(this, Globals.GetString("AddImage_MsgBody_InputImageID"), Globals.GetString("MainPage_Menu_AddImage"),
                                              "Error", Globals.GetString("Dialog_Button_OK"));
                        return;
                    }
                    if (txtName.Text.Trim() == "")
                    {
                        CustomMessageBox1.ShowBox(this, Globals.GetString("AddImage_MsgBody_InputImageName"), Globals.GetString("MainPage_Menu_AddImage"),
                                              "Error", Globals.GetString("Dialog_Button_OK"));
                        return;
                    }
                }
                else if (IsXSimRunning())
                {
                    if (txtID.Text.Trim() == "")
                    {
                        CustomMessageBox1.ShowBox(this, Globals.GetString("AddImage_MsgBody_InputImageID"), Globals.GetString("MainPage_Menu_AddImage"),
                                              "Error", Globals.GetString("Dialog_Button_OK"));
                        return;
                    }
                }
            }
            string szPath = txtSelectedImage.Text.Trim();
            // Takes the text after the last backslash or slash, e.g. "C:\img\logo.pcx" gives "logo.pcx"; a
            // path with neither is returned whole.
            string szImageName = GetFileName(szPath);
            // The extension is stored upper-case without its dot, e.g. "logo.pcx" gives "PCX".
            string extension = Path.GetExtension(szPath).ToUpper().Replace(".", "");
            // Size in bytes from FileInfo.Length, narrowed to int for the Image constructor.
            int iSize = (int)new FileInfo(szPath).Length;
            // Becomes the resource ID: "ID/name" for ESCP, the ID alone for XSim, empty otherwise.
            string _printerImagesID = "";
            bool bMatched = false;
            bool bPermanent = false;
            string name = "";

            // The loop stops at the first image with the same name outside Pending; names are
            // compared exactly, case included, so "logo.pcx" and "LOGO.PCX" are different.
            foreach (ResourceBase item in _device.UserConfig.Resources)
            {
                if (item is Configuration.Resource.Image)
                {
                    // Only images already on the printer count as duplicates, so a second pending
                    // entry with the same name does not stop the add.
                    if (item.Name == szImageName && item.Location != "Pending")
                    {
                        bMatched = true;
                        // A resident image gets the built-in message; any other non-pending
                        // location gets the downloaded message.
                        if (item.Location == "Resident")
                        {
                            bPermanent = true;
                        }
                        break;
                    }
                }
            }
            // A match ends the add with an info message. Nothing is written and _added stays
            // false, so OK keeps the dialog open.
            if (bMatched)
            {
                if (!bPermanent)
                {
                    CustomMessageBox1.ShowBox(this, Globals.GetString("CreateImageDlg_btnAddImage_DownloadImageExists"), Globals.GetString("MainPage_Menu_AddImage"), "Info", Globals.GetString("Dialog_Button_OK"));
                }
                else
                {
                    CustomMessageBox1.ShowBox(this, Globals.GetString("CreateImageDlg_btnAddImage_InternalImageExists"), Globals.GetString("MainPage_Menu_AddImage"), "Info", Globals.GetString("Dialog_Button_OK"));
                }
                return;
            }
            else
            {
                // A resource whose ID is the hash code of the file name is removed before the new
                // image is added.
                if (_device.UserConfig.Resources.ExistsByID(szImageName.GetHashCode().ToString()))
                {
                    _device.UserConfig.Resources.RemoveByID(szImageName.GetHashCode().ToString());
                }

                // The language is read again here rather than taken from Load, so the branch
                // always follows the current parameter value.
                if (IsESCPRunning())
                {
                    _printerImagesID = txtID.Text.Trim();
                    name = txtName.Text.Trim();
                    // When the alias file exists it is read whole, rebuilt in memory and written
                    // back in one call.
                    if (File.Exists(_device.ESCPImageAliasFileName))
                    {
                        StringBuilder sb = new StringBuilder();
                        string strOut = "";
                        bool bReplace = false;
                        // All lines are read before anything is written, so overwriting the same
                        // file below is possible.
                        String[] readText = File.ReadAllLines(_device.ESCPImageAliasFileName);
                        StreamReader sr = new StreamReader(_device.ESCPImageAliasFileName);
                        foreach (string s in readText)
                        {
                            // Blank lines are dropped when the alias file is rewritten.
                            if (s.Trim() != "")
                            {
                                // The match is not anchored, so any text before <ID> is ignored.
                                Match m = Regex.Match(s, ESCPPattern);
                                string image = "";
                                // Lines that do not match the pattern leave image empty and are
                                // copied through unchanged.
                                if (m.Success)
                                {
                                    image = m.Groups["image"].ToString();
                                }
                                // Alias lines written here always store the image upper-cased, so
                                // comparing against the upper-cased file name finds them.
                                if (szImageName.ToUpper() == image)
                                {
                                    bReplace = true;
                                    // The old ID and name are dropped and the line is rebuilt from
                                    // the typed values, e.g. "<ID>2<NAME>OLD<IMAGE>LOGO.PCX" with
                                    // ID 3 and name LOGO1 becomes
                                    // "<ID>3<NAME>LOGO1<IMAGE>LOGO.PCX".
                                    strOut = "<ID>" + _printerImagesID + "<NAME>" + name + "<IMAGE>" + image.ToUpper();
                                    sb.Append(strOut + "\r\n");
                                }
                                else
                                {
                                    // Other lines keep their text but are written back with CRLF
                                    // endings.
                                    sb.Append(s + "\r\n");
                                }
                            }
                        }
                        // With no line for this image, a new line is appended, so each image keeps
                        // at most one entry written by this method.
                        if (!bReplace)
                        {
                            sb.Append("<ID>" + _printerImagesID + "<NAME>" + name + "<IMAGE>" + szImageName.ToUpper() + "\r\n");

                        }
                        sr.Close();

                        // Replaces the whole file content; a file holding only blank lines ends up
                        // with just the line for this image.
                        File.WriteAllText(_device.ESCPImageAliasFileName, sb.ToString());
                    }
                    else
                    {
                        // With no alias file yet, the writer creates it.
                        StreamWriter sw = new StreamWriter(_device.ESCPImageAliasFileName, true);
                        // The text already ends in CRLF and WriteLine adds its own line end, so a
                        // blank line follows the entry; the rewrite branch drops it the next time
                        // the file is rebuilt.
                        sw.WriteLine("<ID>" + _printerImagesID + "<NAME>" + name + "<IMAGE>" + szImageName.ToUpper() + "\r\n");
                        // Closing flushes the text and releases the file before any later read.
                        sw.Close();
                    }
                    // For ESCP the resource ID joins the ID and name, e.g. "3" and "LOGO1" give
                    // "3/LOGO1", while the alias file keeps them in separate fields.
                    _printerImagesID += "/" + name;
                }
                else if (IsXSimRunning())
                {
                    // XSim keeps the ID alone as the resource ID, with no name part.
                    _printerImagesID = txtID.Text.Trim();
                    if (File.Exists(_device.XSimImageAliasFileName))
                    {
                        StringBuilder sb = new StringBuilder();
                        string strOut = "";
                        bool bReplace = false;
                        String[] readText = File.ReadAllLines(_device.XSimImageAliasFileName);
                        StreamReader sr = new StreamReader(_device.XSimImageAliasFileName);
                        foreach (string s in readText)
                        {
                            if (s.Trim() != "")
                            {
                                Match m = Regex.Match(s, XSimPattern);
                                string image = "";
                                if (m.Success)
                                {
                                    image = m.Groups["image"].ToString();
                                }
                                if (szImageName.ToUpper() == image)
                                {
                                    bReplace = true;
                                    // Same rebuild as the ESCP branch in the two-field form, e.g.
                                    // "<ID>5<IMAGE>LOGO.PCX" with new ID 7 becomes
                                    // "<ID>7<IMAGE>LOGO.PCX".
                                    strOut = "<ID>" + _printerImagesID + "<IMAGE>" + image.ToUpper();
                                    sb.Append(strOut + "\r\n");
                                }
                                else
                                {
                                    sb.Append(s + "\r\n");
                                }
                            }
                        }
                        if (!bReplace)
                        {
                            sb.Append("<ID>" + _printerImagesID + "<IMAGE>" + szImageName.ToUpper() + "\r\n");

                        }
                        sr.Close();

                        // Overwrites the XSim alias file with the rebuilt lines.
                        File.WriteAllText(_device.XSimImageAliasFileName, sb.ToString());
                    }
                    else
                    {
                        StreamWriter sw = new StreamWriter(_device.XSimImageAliasFileName, true);
                        // As in the ESCP branch, the explicit CRLF plus WriteLine's own line end
                        // leaves a blank line after the entry.
                        sw.WriteLine("<ID>" + _printerImagesID + "<IMAGE>" + szImageName.ToUpper() + "\r\n");
                        sw.Close();
                    }
                }
                else
                {
                    // Other printer languages store the image with an empty ID.
                    _printerImagesID = "";
                }

                // The image goes into the collection passed to the constructor with location
                // "Pending".
                Configuration.Resource.Image img = new Configuration.Resource.Image(szImageName, szPath, extension, iSize, "Pending", _printerImagesID);
                _resources.AddImage(img);
                // Accept runs only after the alias file and the collection have both been updated.
                _device.Accept();
                // Tells btnOK_Click the add succeeded; a plain Add click leaves the dialog open
                // for further images.
                _added = true;
            }
        }

        /// <summary>
        /// Closes without undoing images already added with the Add button.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Add runs before the dialog closes; a refused add keeps it open.
            _added = false;
            // Reuses the Add handler, so OK gives the same validation, messages and file writes.
            btnAddImage_Click(sender, e);
            if (!_added)
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// True only when the printer language entry in the device configuration maps to ESCP. The
        /// null test looks at the user configuration's entry, while the value and both lists come
        /// from the device configuration.
        /// </summary>
        private bool IsESCPRunning()
        {
            // The printer language is read in three steps: the current value, its index in
            // Positions, then the entry at that index in EnumeratedFieldValues, which is compared
            // without regard to case.
            if ((EnumeratedParameterBase)_device.UserConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)] != null)
            {
                string _value = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                string[] _Position = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions;
                // Example: Value "2" with Positions {"0","1","2"} gives pos 2, and
                // EnumeratedFieldValues[2] then decides the result. A value missing from Positions
                // gives -1, and the indexing below then fails with an out-of-range exception.
                int pos = Array.IndexOf(_Position, _value);
                if (((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[pos].ToUpper() == "ESCP")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Same three-step lookup as IsESCPRunning, but the key comes from the user configuration's
        /// keyValueOf and the entry is compared with "XSIM".
        /// </summary>
        private bool IsXSimRunning()
        {
            // Returns false when the user configuration has no printer language parameter.
            if ((EnumeratedParameterBase)_device.UserConfig.Parameters[_device.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)] != null)
            {
                string _value = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Value;
                string[] _Position = ((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).Positions;
                int pos = Array.IndexOf(_Position, _value);
                if (((EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.UserConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)]).EnumeratedFieldValues[pos].ToUpper() == "XSIM")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets localized texts, then configures the ID and name boxes once for the language in
        /// effect when the form loads.
        /// </summary>
        private void DlgCreateImage_Load(object sender, EventArgs e)
        {
            //Populate the language strings/////
            this.Text = Globals.GetString("MainPage_Menu_AddImage");
            grpBoxInstalledID.Text = Globals.GetString("AddFontImage_Group_ID");
            lblSelectImage.Text=Globals.GetString("CreateImageDlg_Label_SelectImageFile");
            cmdBrowse.Text = Globals.GetString("Wireless_Button_Browse");
            lblID.Text = Globals.GetString("General_String_ID");
            lblName.Text = Globals.GetString("FontImageAPW_ListGrid_Name");
            btnAddImage.Text = Globals.GetString("AddFontImage_Button_Add");
            btnClose.Text = Globals.GetString("Dialog_Button_Cancel");
            btnOK.Text = Globals.GetString("Dialog_Button_OK");
            //Initialize//////
            if (IsESCPRunning())
            {
                // ESCP is the only mode where both boxes are enabled.
                txtID.Enabled = true;
                // ESCP allows a one-character ID and a name of up to five characters.
                txtID.MaxLength = 1; txtName.Enabled = true;
                lblXsimID.Visible = false; txtName.MaxLength = 5;
            }
            else if (IsXSimRunning())
            {
                // XSim shows the name box but disables it, and shows the ID range label.
                txtID.Enabled = true; txtName.Visible = true; txtName.Enabled = false;
                // The one-character limit applies to the ID box, matching the single-digit range
                // shown.
                lblXsimID.Visible = true; txtID.MaxLength = 1;
            }
            else
            {
                // Other languages show both boxes disabled.
                txtID.Visible = true; txtID.Enabled = false; txtName.Visible = true; txtName.Enabled = false;
                // In this mode the add requires neither box and stores an empty ID.
                lblXsimID.Visible = false;
            }
        }

        private string GetFileName(string szPath)
        {
            // A path ending in a separator yields an empty string, e.g. "C:\img\" gives "".
            int iPos = szPath.LastIndexOfAny(new char[] { '\\', '/' });
            return szPath.Substring(iPos + 1);
        }

        /// <summary>
        /// Puts the chosen path in the text box. The add later reads that text box, not filepath.
        /// </summary>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                // PCX is the first filter and so the one offered by default.
                openFileDialog.Filter = "PCX Files|*.pcx|BMP Files|*.bmp|PNG Files|*.png|All Files (*.*)|*.*";
                // The file dialog itself refuses names of files that do not exist.
                openFileDialog.CheckFileExists = true;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    filepath = openFileDialog.FileName;
                    // Collapsing doubled backslashes also shortens a leading UNC "\\server" to
                    // "\server".
                    filepath = filepath.Replace("\\\\", "\\");
                    // A path that now starts with one backslash gets a second one back, so a UNC
                    // path keeps its leading pair.
                    if (filepath.IndexOf(@"\") == 0)
                    {
                        filepath = @"\" + filepath;
                    }
                    // Example: "\\server\share\a.pcx" first becomes "\server\share\a.pcx" and then
                    // "\\server\share\a.pcx" again, while "C:\\img\a.pcx" becomes "C:\img\a.pcx".
                    txtSelectedImage.Text = filepath;
                }
            }
            catch (System.Exception)
            {
                // Any exception while creating or showing the file dialog ends in this message,
                // and the text box keeps its earlier text.
                CustomMessageBox1.ShowBox(this, Globals.GetString("CreateImageDlg_BrowseMsg_InvalidImageFile"), Globals.GetString("General_String_Error"), "Error", Globals.GetString("Dialog_Button_OK"));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer, and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the form and its child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAddImage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpBoxInstalledID = new System.Windows.Forms.GroupBox();
            this.lblXsimID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblSelectImage = new System.Windows.Forms.Label();
            this.txtSelectedImage = new System.Windows.Forms.TextBox();
            this.grpBoxInstalledID.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddImage
            // 
            this.btnAddImage.Location = new System.Drawing.Point(97, 182);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(72, 24);
            this.btnAddImage.TabIndex = 26;
            this.btnAddImage.Text = "Add";
            this.btnAddImage.UseVisualStyleBackColor = true;
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(258, 182);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 24);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpBoxInstalledID
            // 
            this.grpBoxInstalledID.Controls.Add(this.lblXsimID);
            this.grpBoxInstalledID.Controls.Add(this.txtID);
            this.grpBoxInstalledID.Controls.Add(this.txtName);
            this.grpBoxInstalledID.Controls.Add(this.lblName);
            this.grpBoxInstalledID.Controls.Add(this.lblID);
            this.grpBoxInstalledID.Location = new System.Drawing.Point(21, 89);
            this.grpBoxInstalledID.Name = "grpBoxInstalledID";
            this.grpBoxInstalledID.Size = new System.Drawing.Size(231, 74);
            this.grpBoxInstalledID.TabIndex = 29;
            this.grpBoxInstalledID.TabStop = false;
            this.grpBoxInstalledID.Text = "Installed ID";
            // 
            // lblXsimID
            // 
            this.lblXsimID.AutoSize = true;
            this.lblXsimID.Location = new System.Drawing.Point(153, 19);
            this.lblXsimID.Name = "lblXsimID";
            this.lblXsimID.Size = new System.Drawing.Size(28, 13);
            this.lblXsimID.TabIndex = 33;
            this.lblXsimID.Text = "(0-7)";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(99, 17);
            this.txtID.MaxLength = 1;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(43, 20);
            this.txtID.TabIndex = 32;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(99, 42);
            this.txtName.MaxLength = 5;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(94, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 45);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(10, 18);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(18, 13);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(262, 47);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowse.TabIndex = 6;
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(177, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 24);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblSelectImage
            // 
            this.lblSelectImage.Location = new System.Drawing.Point(22, 20);
            this.lblSelectImage.Name = "lblSelectImage";
            this.lblSelectImage.Size = new System.Drawing.Size(243, 24);
            this.lblSelectImage.TabIndex = 29;
            this.lblSelectImage.Text = "Select image file";
            this.lblSelectImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSelectedImage
            // 
            this.txtSelectedImage.Location = new System.Drawing.Point(22, 49);
            this.txtSelectedImage.Name = "txtSelectedImage";
            this.txtSelectedImage.Size = new System.Drawing.Size(230, 20);
            this.txtSelectedImage.TabIndex = 30;
            // 
            // DlgCreateImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(357, 221);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.txtSelectedImage);
            this.Controls.Add(this.lblSelectImage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpBoxInstalledID);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCreateImage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Image";
            this.Load += new System.EventHandler(this.DlgCreateImage_Load);
            this.grpBoxInstalledID.ResumeLayout(false);
            this.grpBoxInstalledID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
