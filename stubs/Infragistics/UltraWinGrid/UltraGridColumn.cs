// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A column of the grid, known by its key (the bound field name). Its settings are kept
    /// and put on the Windows Forms column that shows the field.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly UltraGrid _grid;
        private ValueList _valueList;
        private ColumnStyle _style;
        private int _width = -1;

        internal UltraGridColumn(UltraGrid grid, string key)
        {
            _grid = grid;
            Key = key;
        }

        /// <summary>The bound field name.</summary>
        public string Key { get; }

        /// <summary>The position of the column in the grid, or -1.</summary>
        public int Index
        {
            get
            {
                DataGridViewColumn c = _grid.FindGridColumn(Key);
                return c == null ? -1 : c.Index;
            }
        }

        public int Width
        {
            get
            {
                DataGridViewColumn c = _grid.FindGridColumn(Key);
                return c == null ? _width : c.Width;
            }
            set
            {
                _width = value;
                Apply();
            }
        }

        /// <summary>The choices of the column; the cells show their display texts in a drop-down.</summary>
        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                _valueList = value;
                Apply();
            }
        }

        /// <summary>Edit gives a text box, DropDownList a list of the ValueList.</summary>
        public ColumnStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                Apply();
            }
        }

        /// <summary>Puts the kept settings on the grid column.</summary>
        internal void Apply()
        {
            DataGridViewColumn c = _grid.FindGridColumn(Key);
            if (c == null)
                return;
            bool wantList = _valueList != null && _style != ColumnStyle.Edit;
            if (wantList)
                c = ToComboColumn(c);
            else if (c is DataGridViewComboBoxColumn)
                c = Replace(c, new DataGridViewTextBoxColumn());
            if (_width >= 0)
                c.Width = _width;
        }

        private DataGridViewColumn ToComboColumn(DataGridViewColumn c)
        {
            DataGridViewComboBoxColumn combo = c as DataGridViewComboBoxColumn;
            if (combo == null)
            {
                combo = new DataGridViewComboBoxColumn();
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                Type valueType = c.ValueType;
                c = Replace(c, combo);
                combo.ValueType = valueType;
            }
            // The values are given the type of the bound field so that cell values match them.
            List<Choice> choices = new List<Choice>();
            foreach (ValueListItem item in _valueList.ValueListItems)
                choices.Add(new Choice(ConvertTo(item.DataValue, combo.ValueType), item.ToString()));
            combo.DataSource = null;
            combo.ValueMember = "Value";
            combo.DisplayMember = "Text";
            combo.DataSource = choices;
            return combo;
        }

        private DataGridViewColumn Replace(DataGridViewColumn old, DataGridViewColumn replacement)
        {
            replacement.Name = old.Name;
            replacement.DataPropertyName = old.DataPropertyName;
            replacement.HeaderText = old.HeaderText;
            replacement.Width = old.Width;
            replacement.ReadOnly = old.ReadOnly;
            replacement.SortMode = old.SortMode;
            int index = old.Index;
            _grid.Columns.RemoveAt(index);
            _grid.Columns.Insert(index, replacement);
            return replacement;
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value))
                return value;
            try
            {
                return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {
                return value;
            }
            catch (FormatException)
            {
                return value;
            }
        }

        /// <summary>One entry of a drop-down column.</summary>
        private sealed class Choice
        {
            public Choice(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public object Value { get; }

            public string Text { get; }
        }
    }
}
