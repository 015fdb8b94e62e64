using System.Drawing;
using System.Windows.Forms;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Lays out one labelled control per setting on a dialog page, for LanSubsystemDlg1 and
	/// WlanSubsystemDlg: a drop-down list for an enumerated setting, a text box for the others.
	/// The label is the setting's DisplayName. SubsystemDlgBase fills, checks and writes back
	/// every control added to its relations.
	/// </summary>
	internal static class ParameterRows
	{
		private const int RowHeight = 26;

		/// <summary>
		/// Adds the row at the given index of the page and returns the next index; a setting the
		/// device does not have adds nothing.
		/// </summary>
		public static int Add(Relations relations, Configset config, TabPage page, int row, ParamType type, string controlName, bool password)
		{
			IParameter param = config.Parameters[type];
			if (param == null)
				return row;

			Label label = new Label();
			label.Text = param.DisplayName;
			label.Location = new Point(8, 12 + row * RowHeight);
			label.Size = new Size(170, 16);

			Control ctl;
			if (param is EnumeratedParameterBase)
			{
				ComboBox comboBox = new ComboBox();
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				ctl = comboBox;
			}
			else
			{
				TextBox textBox = new TextBox();
				if (password)
					textBox.PasswordChar = '*';
				ctl = textBox;
			}
			ctl.Name = controlName;
			ctl.Location = new Point(182, 10 + row * RowHeight);
			ctl.Size = new Size(200, 20);

			page.Controls.Add(label);
			page.Controls.Add(ctl);
			relations.Add(ctl, param);
			return row + 1;
		}
	}
}
