/*
 * Collects a name, a one-character short name and a description for an image. The constructor
 * stores the starting values, and Load copies them into the editors. Only the OK click copies the
 * edited text back, so ImageName, ShortName and Description still return the original values after
 * Cancel. Every edit reruns SetOKButton, so OK is enabled only while all three fields hold text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Quabedor.ESCP.Core.UserInterface
{
	public class ImageInformationDlg : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton okButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private System.Windows.Forms.Label Namelabel;
		private System.Windows.Forms.Label ShortNamelabel;
		private System.Windows.Forms.Label Descriptionlabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor DescriptionultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ShortNameultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor NameultraTextEditor;
		private string _name;
		private string _shortName;
		private string _description;

		private System.ComponentModel.Container components = null;

		public ImageInformationDlg(string name, string shortName, string description)
		{
			InitializeComponent();
			_name = name;
			_shortName = shortName;
			_description = description;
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


		public string ImageName
		{
			get{return _name;}
		}

		public string ShortName
		{
			get{return _shortName;}
		}

		public string Description
		{
			get{return _description;}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageInformationDlg));
			this.okButton = new Infragistics.Win.Misc.UltraButton();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.Namelabel = new System.Windows.Forms.Label();
			this.ShortNamelabel = new System.Windows.Forms.Label();
			this.Descriptionlabel = new System.Windows.Forms.Label();
			this.DescriptionultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ShortNameultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.NameultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortNameultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NameultraTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// Namelabel
			// 
			resources.ApplyResources(this.Namelabel, "Namelabel");
			this.Namelabel.Name = "Namelabel";
			// 
			// ShortNamelabel
			// 
			resources.ApplyResources(this.ShortNamelabel, "ShortNamelabel");
			this.ShortNamelabel.Name = "ShortNamelabel";
			// 
			// Descriptionlabel
			// 
			resources.ApplyResources(this.Descriptionlabel, "Descriptionlabel");
			this.Descriptionlabel.Name = "Descriptionlabel";
			// 
			// DescriptionultraTextEditor
			// 
			resources.ApplyResources(this.DescriptionultraTextEditor, "DescriptionultraTextEditor");
			this.DescriptionultraTextEditor.Name = "DescriptionultraTextEditor";
			this.DescriptionultraTextEditor.ValueChanged += new System.EventHandler(this.DescriptionultraTextEditor_ValueChanged);
			// 
			// ShortNameultraTextEditor
			// 
			resources.ApplyResources(this.ShortNameultraTextEditor, "ShortNameultraTextEditor");
			this.ShortNameultraTextEditor.MaxLength = 1;
			this.ShortNameultraTextEditor.Name = "ShortNameultraTextEditor";
			this.ShortNameultraTextEditor.ValueChanged += new System.EventHandler(this.ShortNameultraTextEditor_ValueChanged);
			// 
			// NameultraTextEditor
			// 
			resources.ApplyResources(this.NameultraTextEditor, "NameultraTextEditor");
			this.NameultraTextEditor.Name = "NameultraTextEditor";
			this.NameultraTextEditor.TextChanged += new System.EventHandler(this.NameultraTextEditor_TextChanged);
			// 
			// ImageInformationDlg
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.NameultraTextEditor);
			this.Controls.Add(this.ShortNameultraTextEditor);
			this.Controls.Add(this.DescriptionultraTextEditor);
			this.Controls.Add(this.Descriptionlabel);
			this.Controls.Add(this.ShortNamelabel);
			this.Controls.Add(this.Namelabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageInformationDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ImageInformationDlg_Load);
			this.Activated += new System.EventHandler(this.ImageInformationDlg_Activated);
			((System.ComponentModel.ISupportInitialize)(this.DescriptionultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShortNameultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NameultraTextEditor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// SetOKButton is called explicitly so the button state matches the loaded values from the
		/// start.
		/// </summary>
		private void ImageInformationDlg_Load(object sender, System.EventArgs e)
		{
			NameultraTextEditor.Text = _name;
			ShortNameultraTextEditor.Text = _shortName;
			DescriptionultraTextEditor.Text = _description;
			SetOKButton();
		}

		/// <summary>
		/// Values are copied back only here, and setting DialogResult closes the form when it was
		/// opened with ShowDialog.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			_name = NameultraTextEditor.Text;
			_shortName = ShortNameultraTextEditor.Text;
			_description = DescriptionultraTextEditor.Text;
			DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Runs on every activation, not just the first, so returning to the form puts focus on the
		/// short name with its text selected for overwriting.
		/// </summary>
		private void ImageInformationDlg_Activated(object sender, System.EventArgs e)
		{
			ShortNameultraTextEditor.Focus();
			ShortNameultraTextEditor.SelectAll();
		}

		private void NameultraTextEditor_TextChanged(object sender, System.EventArgs e)
		{
			SetOKButton();
		}

		private void ShortNameultraTextEditor_ValueChanged(object sender, System.EventArgs e)
		{
			SetOKButton();
		}

		private void DescriptionultraTextEditor_ValueChanged(object sender, System.EventArgs e)
		{
			SetOKButton();
		}

		private void SetOKButton()
		{
			// Name and description must hold non-whitespace text, but the short name is not
			// trimmed, so a single space counts as filled. For example, "Logo", " " and "Header"
			// enable OK.
			okButton.Enabled=(DescriptionultraTextEditor.Text.Trim().Length !=0) 
				&& (ShortNameultraTextEditor.Text.Length != 0) 
				&& (NameultraTextEditor.Text.Trim().Length != 0);
		}
	}
}
