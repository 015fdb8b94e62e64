//***********************************************************************
// Description:
//				An edit control for an IPv4 address: four numeric fields
//				separated by dots.  Text is the dotted quad ("..." while
//				every field is empty).
//***********************************************************************
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.IPAddressControl
{
	/// <summary>
	/// IPv4 address edit control. Each field takes up to three digits with a value of at most 255;
	/// a full field, '.' or space moves to the next field and Backspace in an empty field moves back.
	/// </summary>
	public class IPAddressControl : UserControl
	{
		private const int FieldCount = 4;
		private const int DotWidth = 6;

		public event FieldChangedEventHandler FieldChangedEvent;

		private TextBox[] _fields = new TextBox[FieldCount];
		private Label[] _dots = new Label[FieldCount - 1];
		private bool _readOnly;
		/// <summary>
		/// Set while Text is assigned, so the fields do not move the focus.
		/// </summary>
		private bool _settingText;

		public IPAddressControl()
		{
			this.SuspendLayout();
			for (int i = 0; i < FieldCount; i++)
			{
				TextBox field = new TextBox();
				field.BorderStyle = System.Windows.Forms.BorderStyle.None;
				field.MaxLength = 3;
				field.TextAlign = HorizontalAlignment.Center;
				field.Tag = i;
				field.Name = "field" + i;
				field.TabIndex = i;
				field.KeyPress += new KeyPressEventHandler(Field_KeyPress);
				field.KeyDown += new KeyEventHandler(Field_KeyDown);
				field.TextChanged += new EventHandler(Field_TextChanged);
				_fields[i] = field;
				this.Controls.Add(field);
				if (i < FieldCount - 1)
				{
					Label dot = new Label();
					dot.Text = ".";
					dot.TextAlign = ContentAlignment.MiddleCenter;
					dot.Size = new Size(DotWidth, 16);
					_dots[i] = dot;
					this.Controls.Add(dot);
				}
			}
			this.BackColor = SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Size = new Size(108, 20);
			this.ResumeLayout(false);
			LayoutFields();
		}

		/// <summary>
		/// The address as "a.b.c.d"; empty fields give empty parts, so a blank control reads "...".
		/// Setting it fills the fields from the dotted parts; null or "" clears them.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				if (_fields[FieldCount - 1] == null)
					return base.Text;
				string[] parts = new string[FieldCount];
				for (int i = 0; i < FieldCount; i++)
					parts[i] = _fields[i].Text;
				return String.Join(".", parts);
			}
			set
			{
				if (_fields[FieldCount - 1] == null)
				{
					base.Text = value;
					return;
				}
				string[] parts = (value == null) ? new string[0] : value.Split('.');
				_settingText = true;
				try
				{
					for (int i = 0; i < FieldCount; i++)
					{
						string part = (i < parts.Length) ? parts[i].Trim() : "";
						_fields[i].Text = part.Length > 3 ? part.Substring(0, 3) : part;
					}
				}
				finally
				{
					_settingText = false;
				}
				OnTextChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// When true the fields can be read and selected but not edited.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				for (int i = 0; i < FieldCount; i++)
					_fields[i].ReadOnly = value;
				// A read-only TextBox paints itself grey; keep the control's own colour.
				ApplyBackColor();
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			ApplyBackColor();
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			if (_fields[FieldCount - 1] == null)
				return;
			for (int i = 0; i < FieldCount; i++)
				_fields[i].ForeColor = this.ForeColor;
			for (int i = 0; i < _dots.Length; i++)
				_dots[i].ForeColor = this.ForeColor;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			LayoutFields();
		}

		/// <summary>
		/// Laid out in each layout pass, which follows a resize and the scaling of the fields
		/// themselves (a form's scaling moves them after the control has been resized).
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			LayoutFields();
		}

		/// <summary>
		/// Focus given to the control goes to its first field.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_fields[0].Focus();
		}

		private void ApplyBackColor()
		{
			if (_fields[FieldCount - 1] == null)
				return;
			for (int i = 0; i < FieldCount; i++)
				_fields[i].BackColor = this.BackColor;
			for (int i = 0; i < _dots.Length; i++)
				_dots[i].BackColor = this.BackColor;
		}

		/// <summary>
		/// Spreads the four fields and the three dots evenly over the client area.
		/// </summary>
		private void LayoutFields()
		{
			if (_fields[FieldCount - 1] == null)
				return;
			Rectangle client = this.ClientRectangle;
			int fieldWidth = Math.Max(1, (client.Width - DotWidth * (FieldCount - 1)) / FieldCount);
			int fieldHeight = _fields[0].PreferredHeight;
			int top = Math.Max(0, (client.Height - fieldHeight) / 2);
			int x = 0;
			for (int i = 0; i < FieldCount; i++)
			{
				_fields[i].SetBounds(x, top, fieldWidth, fieldHeight);
				x += fieldWidth;
				if (i < FieldCount - 1)
				{
					_dots[i].SetBounds(x, 0, DotWidth, client.Height);
					x += DotWidth;
				}
			}
		}

		private void Field_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox field = (TextBox)sender;
			int index = (int)field.Tag;

			if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
				return;

			// A dot or a space ends the field.
			if ((e.KeyChar == '.' || e.KeyChar == ' ') && field.Text.Length > 0 && field.SelectionLength == 0)
				FocusField(index + 1);
			e.Handled = true;
		}

		private void Field_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox field = (TextBox)sender;
			int index = (int)field.Tag;

			switch (e.KeyCode)
			{
				case Keys.Back:
					// Under Mono a click past a field's centred digits can leave the caret beyond them, where
					// the text box's Backspace throws in its undo record: the caret goes back to the end.
					if (field.SelectionStart > field.Text.Length)
						field.SelectionStart = field.Text.Length;
					if (field.SelectionStart == 0 && field.SelectionLength == 0 && index > 0)
					{
						FocusField(index - 1);
						TextBox previous = _fields[index - 1];
						previous.SelectionStart = previous.Text.Length;
						previous.SelectionLength = 0;
						e.Handled = true;
					}
					break;
				case Keys.Left:
					if (field.SelectionStart == 0 && field.SelectionLength == 0 && index > 0)
					{
						FocusField(index - 1);
						_fields[index - 1].SelectionStart = _fields[index - 1].Text.Length;
						_fields[index - 1].SelectionLength = 0;
						e.Handled = true;
					}
					break;
				case Keys.Right:
					if (field.SelectionStart == field.Text.Length && index < FieldCount - 1)
					{
						FocusField(index + 1);
						_fields[index + 1].SelectionStart = 0;
						_fields[index + 1].SelectionLength = 0;
						e.Handled = true;
					}
					break;
			}
		}

		private void Field_TextChanged(object sender, EventArgs e)
		{
			TextBox field = (TextBox)sender;
			int index = (int)field.Tag;

			// Keeps the field a number from 0 to 255.
			int value;
			if (field.Text.Length > 0 && Int32.TryParse(field.Text, out value) && value > 255)
			{
				field.Text = "255";
				field.SelectionStart = field.Text.Length;
				return;
			}

			if (FieldChangedEvent != null)
				FieldChangedEvent(this, new FieldChangedEventArgs());

			if (_settingText)
				return;

			OnTextChanged(EventArgs.Empty);

			// A full field hands the input on to the next one.
			if (field.Focused && field.Text.Length == field.MaxLength && field.SelectionStart == field.Text.Length)
				FocusField(index + 1);
		}

		private void FocusField(int index)
		{
			if (index < 0 || index >= FieldCount)
				return;
			_fields[index].Focus();
			_fields[index].SelectAll();
		}
	}
}
