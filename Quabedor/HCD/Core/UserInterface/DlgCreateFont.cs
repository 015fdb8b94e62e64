using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration.Resource;
using Font = Quabedor.HCD.Core.Configuration.Resource.Font;
using File = System.IO.File;

namespace Quabedor.HCD.Core.UserInterface
{
    /// <summary>
    /// Dialog for adding a font resource to the device, the font counterpart of DlgCreateImage.
    /// The font is added to the collection given to the constructor as "Pending", with an entry
    /// in the alias file of the current command language (IPL, DALDEBEX, ESCP, XSIM, CSIM), in the
    /// line formats FontSubsystem reads and removes. Opened with the name of a font already in
    /// the collection, it adds another size to that font: the file is kept, and the new entry is
    /// named "name##id", the variant form FontSubsystem.RemoveFont splits at "##".
    /// </summary>
    public class DlgCreateFont : System.Windows.Forms.Form
    {
        private Device.HcdDevice _device;
        private ResourceCol _resources;
        private Font _baseFont;
        private string _language = "";

        private Label lblSelectFont;
        private TextBox txtSelectedFont;
        private Button cmdBrowse;
        private GroupBox grpBoxInstalledID;
        private Label lblID;
        private TextBox txtID;
        private Label lblName;
        private TextBox txtName;
        private Label lblPoint;
        private TextBox txtPoint;
        private Label lblHeight;
        private TextBox txtHeight;
        private Label lblWidth;
        private TextBox txtWidth;
        private Label lblShortName;
        private TextBox txtShortName;
        private Label lblLanguage;
        private TextBox txtLanguage;
        private Button btnAddFont;
        private Button btnOK;
        private Button btnClose;

        public DlgCreateFont(IDevice device, ResourceCol resources, string fontName)
        {
            InitializeComponent();
            // The device must be an HcdDevice, or this cast throws InvalidCastException.
            _device = (Device.HcdDevice)device;
            _resources = resources;
            foreach (ResourceBase item in _resources)
            {
                if (item is Font && item.Name == fontName && item.Location != "Resident")
                {
                    _baseFont = (Font)item;
                    break;
                }
            }
        }

        /// <summary>
        /// The command language the printer runs, upper-cased, read as DlgCreateImage reads it;
        /// empty when the configuration has no such parameter.
        /// </summary>
        private string GetCommandLanguage()
        {
            EnumeratedParameterBase param = (EnumeratedParameterBase)_device.DeviceConfig.Parameters[_device.DeviceConfig.Parameters.keyValueOf(ParamType.PrinterCommandLanguage)];
            if (param == null)
                return "";
            int pos = Array.IndexOf(param.Positions, param.Value);
            return pos < 0 ? "" : param.EnumeratedFieldValues[pos].ToUpper();
        }

        private string GetAliasFileName()
        {
            switch (_language)
            {
                case "IPL": return _device.IPLAliasFileName;
                case "DALDEBEX": return _device.DaldeBexAliasFileName;
                case "ESCP": return _device.ESCPAliasFileName;
                case "XSIM": return _device.XSIMAliasFileName;
                case "CSIM": return _device.CSimAliasFileName;
            }
            return null;
        }

        /// <summary>
        /// One alias line in the format of the language's pattern in FontSubsystem; the fields
        /// this dialog does not ask for are written empty or 0.
        /// </summary>
        private string GetAliasLine(string id, string sysFont)
        {
            switch (_language)
            {
                case "IPL":
                    return "<ID>" + id + "<FNTNAME>" + txtName.Text.Trim() + "<SYSFONT>" + sysFont + "<POINT>" + txtPoint.Text.Trim()
                        + "<HEIGHT>" + txtHeight.Text.Trim() + "<WIDTH>" + txtWidth.Text.Trim() + "<X-OFFSET>0<Y-OFFSET>0";
                case "DALDEBEX":
                    return "<ID>" + id + "<SYSFONT>" + sysFont + "<SIZE>" + txtPoint.Text.Trim() + "<WIDTH>" + txtWidth.Text.Trim() + "<SHEIGHT><CHARMAP>";
                case "ESCP":
                    return "<ID>" + id + "<NAME>" + txtName.Text.Trim() + "<FONT>" + sysFont + "<HEIGHT>" + txtPoint.Text.Trim()
                        + "<WIDTH>" + txtWidth.Text.Trim() + "<SLANT>0<ENC><TYPE>";
                case "XSIM":
                    return "<ID>" + id + "<FONT>" + sysFont + "<HEIGHT>" + txtPoint.Text.Trim() + "<WIDTH>" + txtWidth.Text.Trim() + "<SLANT>0<ENC><TYPE>";
                case "CSIM":
                    return "<ID>" + id + "<SYSFONT>" + sysFont + "<HEIGHT>" + txtPoint.Text.Trim() + "<WIDTH>" + txtWidth.Text.Trim() + "<SHEIGHT>";
            }
            return null;
        }

        /// <summary>
        /// Rewrites the alias file with the line for this ID replaced, or appended when the file
        /// has none; blank lines are dropped, as FontSubsystem does when it rewrites the file.
        /// </summary>
        private void WriteAlias(string aliasFile, string id, string line)
        {
            StringBuilder sb = new StringBuilder();
            bool replaced = false;
            if (File.Exists(aliasFile))
            {
                foreach (string s in File.ReadAllLines(aliasFile))
                {
                    if (s.Trim() == "")
                        continue;
                    Match m = Regex.Match(s, "<ID>(?<id>[^<]*)<");
                    if (m.Success && m.Groups["id"].Value == id)
                    {
                        sb.Append(line + "\r\n");
                        replaced = true;
                    }
                    else
                    {
                        sb.Append(s + "\r\n");
                    }
                }
            }
            if (!replaced)
                sb.Append(line + "\r\n");
            File.WriteAllText(aliasFile, sb.ToString());
        }

        private bool ShowError(string key, string titleKey)
        {
            CustomMessageBox1.ShowBox(this, Globals.GetString(key), Globals.GetString(titleKey), "Error", Globals.GetString("Dialog_Button_OK"));
            return false;
        }

        private bool AddFont()
        {
            string szPath = txtSelectedFont.Text.Trim();
            if (szPath == "")
                return ShowError("CreateFontDlg_MsgBody_SelectFontFile", "MainPage_Menu_AddFont");
            if (!File.Exists(szPath))
                return ShowError("CreateFontDlg_MsgBody_FontFileInaccessible", "General_String_Error");

            string aliasFile = GetAliasFileName();
            string id = txtID.Text.Trim();
            if (aliasFile != null && id == "")
                return ShowError("AddFont_MsgBody_InputFontID", "MainPage_Menu_AddFont");

            string fileName = _baseFont != null ? _baseFont.Name : Path.GetFileName(szPath);
            if (fileName.Contains("##"))
                fileName = fileName.Substring(0, fileName.IndexOf("##"));
            // A further size of a font already in the list is told apart by its alias ID.
            string name = _baseFont != null ? fileName + "##" + id : fileName;

            foreach (ResourceBase item in _device.UserConfig.Resources)
            {
                // As for images, only fonts already on the printer count as duplicates.
                if (item is Font && item.Name == name && item.Location != "Pending")
                    return ShowError(item.Location == "Resident" ? "CreateFontDlg_btnAddFont_InternalFontExists" : "CreateFontDlg_btnAddFont_DownloadFontExists", "MainPage_Menu_AddFont");
            }
            if (_device.UserConfig.Resources.ExistsByID(name.GetHashCode().ToString()))
                _device.UserConfig.Resources.RemoveByID(name.GetHashCode().ToString());

            if (aliasFile != null)
                WriteAlias(aliasFile, id, GetAliasLine(id, Path.GetFileNameWithoutExtension(fileName).ToUpper()));

            string type = Path.GetExtension(szPath).ToUpper().Replace(".", "");
            int size = (int)new FileInfo(szPath).Length;
            string point = txtPoint.Text.Trim(), height = txtHeight.Text.Trim(), width = txtWidth.Text.Trim();
            // The Daldebex fields carry the size and width of every language but IPL, as the
            // font list columns read them.
            Font font;
            if (_device.UseNewCustomerDownloadedFonts())
                font = new Font(name, szPath, type, size, "Pending", id, txtShortName.Text.Trim(), txtLanguage.Text.Trim(), id,
                    _language == "IPL" ? "0" : point, _language == "IPL" ? "0" : width, "0",
                    _language == "IPL" ? point : "0", _language == "IPL" ? height : "0", _language == "IPL" ? width : "0");
            else
                font = new Font(name, szPath, type, size, "Pending", id,
                    _language == "IPL" ? "0" : point, _language == "IPL" ? "0" : width, "0",
                    _language == "IPL" ? point : "0", _language == "IPL" ? height : "0", _language == "IPL" ? width : "0");
            _resources.AddFont(font);
            _device.Accept();
            return true;
        }

        private void btnAddFont_Click(object sender, EventArgs e)
        {
            AddFont();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Add runs before the dialog closes; a refused add keeps it open.
            if (AddFont())
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "TrueType Fonts|*.ttf|OpenType Fonts|*.otf|All Files (*.*)|*.*";
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                txtSelectedFont.Text = openFileDialog.FileName;
        }

        private void DlgCreateFont_Load(object sender, EventArgs e)
        {
            _language = GetCommandLanguage();
            this.Text = Globals.GetString("MainPage_Menu_AddFont");
            lblSelectFont.Text = Globals.GetString("Font_List_FontName");
            cmdBrowse.Text = Globals.GetString("Wireless_Button_Browse");
            grpBoxInstalledID.Text = Globals.GetString("AddFontImage_Group_ID");
            lblID.Text = Globals.GetString("General_String_ID");
            lblName.Text = Globals.GetString("FontImageAPW_ListGrid_Name");
            lblPoint.Text = Globals.GetString(_language == "IPL" ? "Font_List_Point" : "Font_List_Size");
            lblHeight.Text = Globals.GetString("AddFont_Label_Height");
            lblWidth.Text = Globals.GetString("AddFont_Label_Width");
            lblShortName.Text = Globals.GetString("FontImage_List_ShortName");
            lblLanguage.Text = Globals.GetString("FontImage_List_Language");
            btnAddFont.Text = Globals.GetString("AddFontImage_Button_Add");
            btnClose.Text = Globals.GetString("Dialog_Button_Cancel");
            btnOK.Text = Globals.GetString("Dialog_Button_OK");

            // Another size of a listed font keeps that font's file.
            if (_baseFont != null)
            {
                txtSelectedFont.Text = _baseFont.Path;
                txtSelectedFont.ReadOnly = true;
                cmdBrowse.Enabled = false;
            }
            bool alias = GetAliasFileName() != null;
            txtID.Enabled = alias || _device.UseNewCustomerDownloadedFonts();
            txtPoint.Enabled = txtWidth.Enabled = alias;
            // Only the IPL and ESCP alias lines carry a name, and only IPL a separate height.
            txtName.Enabled = _language == "IPL" || _language == "ESCP";
            txtHeight.Enabled = _language == "IPL";
            txtShortName.Enabled = txtLanguage.Enabled = _device.UseNewCustomerDownloadedFonts();
        }

        private void InitializeComponent()
        {
            this.lblSelectFont = new Label();
            this.txtSelectedFont = new TextBox();
            this.cmdBrowse = new Button();
            this.grpBoxInstalledID = new GroupBox();
            this.lblID = new Label();
            this.txtID = new TextBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblPoint = new Label();
            this.txtPoint = new TextBox();
            this.lblHeight = new Label();
            this.txtHeight = new TextBox();
            this.lblWidth = new Label();
            this.txtWidth = new TextBox();
            this.lblShortName = new Label();
            this.txtShortName = new TextBox();
            this.lblLanguage = new Label();
            this.txtLanguage = new TextBox();
            this.btnAddFont = new Button();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.grpBoxInstalledID.SuspendLayout();
            this.SuspendLayout();

            this.lblSelectFont.Location = new Point(12, 12);
            this.lblSelectFont.Size = new Size(330, 16);
            this.lblSelectFont.Text = "Font file";
            this.txtSelectedFont.Location = new Point(12, 30);
            this.txtSelectedFont.Size = new Size(250, 20);
            this.cmdBrowse.Location = new Point(268, 28);
            this.cmdBrowse.Size = new Size(75, 23);
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);

            Label[] labels = { lblID, lblName, lblPoint, lblHeight, lblWidth, lblShortName, lblLanguage };
            TextBox[] boxes = { txtID, txtName, txtPoint, txtHeight, txtWidth, txtShortName, txtLanguage };
            string[] texts = { "ID", "Name", "Size", "Height", "Width", "Short name", "Language" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(10, 22 + i * 26);
                labels[i].Size = new Size(120, 16);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(135, 20 + i * 26);
                boxes[i].Size = new Size(180, 20);
                this.grpBoxInstalledID.Controls.Add(labels[i]);
                this.grpBoxInstalledID.Controls.Add(boxes[i]);
            }
            this.grpBoxInstalledID.Location = new Point(12, 60);
            this.grpBoxInstalledID.Size = new Size(331, 212);
            this.grpBoxInstalledID.Text = "Installed ID";

            this.btnAddFont.Location = new Point(106, 284);
            this.btnAddFont.Size = new Size(75, 23);
            this.btnAddFont.Text = "Add";
            this.btnAddFont.Click += new EventHandler(this.btnAddFont_Click);
            this.btnOK.Location = new Point(187, 284);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.Location = new Point(268, 284);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(357, 320);
            this.Controls.Add(this.lblSelectFont);
            this.Controls.Add(this.txtSelectedFont);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.grpBoxInstalledID);
            this.Controls.Add(this.btnAddFont);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCreateFont";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Font";
            this.Load += new EventHandler(this.DlgCreateFont_Load);
            this.grpBoxInstalledID.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
