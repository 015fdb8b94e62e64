using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Asks for the name of a new folder on the printer. OK is enabled only for a name the
	/// printer's file system accepts: letters, digits, '.', '_' and '-', no slash.
	/// </summary>
	public class FolderNameDlg : Form
	{
		private Label lblName;
		private TextBox txtName;
		private Button btnOK;
		private Button btnCancel;

		public FolderNameDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Folder name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(100, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 20);
			this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(144, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(225, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// FolderNameDlg
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 84);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderNameDlg";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Folder";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = Regex.IsMatch(txtName.Text, @"^[\w\.\-]+$");
		}

		/// <summary>
		/// The name typed, without surrounding spaces.
		/// </summary>
		public string FolderName
		{
			get { return txtName.Text.Trim(); }
		}
	}
}
