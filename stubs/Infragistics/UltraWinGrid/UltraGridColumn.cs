// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Globalization;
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

        /// <summary>The choices of the column; the cells show their display texts in a drop-down and hold their data values.</summary>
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

        /// <summary>What a cell shows for a field's value: the text of the ValueList item holding it, else the value (null for none).</summary>
        internal object ToDisplay(object value)
        {
            if (value == DBNull.Value)
                return null;
            ValueListItem item = Find(value, i => i.DataValue);
            return item == null ? value : item.ToString();
        }

        /// <summary>The field's value for what a cell shows: the data value of the ValueList item shown, else the cell's value.</summary>
        internal object ToData(object shown)
        {
            if (shown == null)
                return DBNull.Value;
            ValueListItem item = Find(shown, i => i.ToString());
            return item == null ? shown : item.DataValue;
        }

        private ValueListItem Find(object value, Func<ValueListItem, object> key)
        {
            if (_valueList == null || _style == ColumnStyle.Edit)
                return null;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            foreach (ValueListItem item in _valueList.ValueListItems)
            {
                if (Convert.ToString(key(item), CultureInfo.InvariantCulture) == text)
                    return item;
            }
            return null;
        }

        private DataGridViewColumn ToComboColumn(DataGridViewColumn c)
        {
            DataGridViewComboBoxColumn combo = c as DataGridViewComboBoxColumn;
            if (combo == null)
            {
                combo = new DataGridViewComboBoxColumn();
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                c = Replace(c, combo);
            }
            // The cells hold the items' texts; the grid gives the field the item's data value.
            combo.Items.Clear();
            foreach (ValueListItem item in _valueList.ValueListItems)
                combo.Items.Add(item.ToString());
            _grid.LoadRows();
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
            replacement.DisplayIndex = index;
            return replacement;
        }
    }
}
