using System.Drawing;
using System.Windows.Forms;
using Quabedor.PrireVex.Core.Configuration.Resource;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Shows the properties of one font of the font list: name, where it is held, size and, for a
	/// font made on the PC, what it was rendered from.
	/// </summary>
	public class FontPropertyDlg : System.Windows.Forms.Form
	{
		private ListView lvProperties;
		private Button btnOK;

		public FontPropertyDlg(Configuration.Resource.Font font)
		{
			InitializeComponent();
			this.Text = font.Name + " properties";

			AddProperty("Name", font.Name);
			AddProperty("Location", font.Description);
			AddProperty("Size", font.Size.ToString());
			AddProperty("Height", font.Height.ToString());
			AddProperty("Rotation", font.Rotation.ToString());
			// A font listed by the printer carries only its name, height and rotation.
			if (font.HaveHostSideInfo || font.SelectedFont.Length > 0)
			{
				AddProperty("TrueType font", font.SelectedFont);
				AddProperty("Width", font.Width.ToString());
				AddProperty("Style", ((System.Drawing.FontStyle)font.Style).ToString());
				AddProperty("Strikeout", (font.StrikeOut != 0).ToString());
				AddProperty("Underline", (font.UnderLine != 0).ToString());
				AddProperty("Output range", font.OutputRange);
				AddProperty("Characters", font.CharNumber.ToString());
				AddProperty("Required memory", font.RequiredMemory);
			}
		}

		private void AddProperty(string name, string value)
		{
			lvProperties.Items.Add(new ListViewItem(new string[] { name, value }));
		}

		private void InitializeComponent()
		{
			this.lvProperties = new ListView();
			this.btnOK = new Button();
			this.SuspendLayout();

			this.lvProperties.View = View.Details;
			this.lvProperties.FullRowSelect = true;
			this.lvProperties.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvProperties.Columns.Add("Property", 120);
			this.lvProperties.Columns.Add("Value", 200);
			this.lvProperties.Location = new Point(8, 8);
			this.lvProperties.Size = new Size(336, 232);
			this.lvProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(269, 248);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(352, 279);
			this.Controls.Add(this.lvProperties);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
