// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Win
{
    /// <summary>A value with the text shown for it (a choice in an option set or a drop-down cell).</summary>
    public class ValueListItem
    {
        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString());
        }
    }

    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        /// <summary>Raised after an item is added, removed or replaced.</summary>
        internal event EventHandler Changed;

        protected override void InsertItem(int index, ValueListItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, ValueListItem item)
        {
            base.SetItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            foreach (ValueListItem item in items)
                Add(item);
        }
    }

    /// <summary>A list of values with display texts, used as the choices of a grid column.</summary>
    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}
