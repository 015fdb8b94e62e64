// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A set of option buttons, one per item of <see cref="Items"/>, stacked top to bottom.
    /// The value is the DataValue of the checked item.
    /// </summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private Infragistics.Win.Appearance _itemAppearance;
        private UIElementBorderStyle _borderStyle;
        private int _itemSpacingVertical;
        private int _checkedIndex = -1;

        public UltraOptionSet()
        {
            _items.Changed += delegate { RebuildButtons(); };
        }

        /// <summary>Raised when the checked item changes.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The choices, one option button each.</summary>
        public ValueListItemsCollection Items
        {
            get { return _items; }
        }

        /// <summary>The index of the checked item, or -1 when none is checked.</summary>
        public int CheckedIndex
        {
            get { return _checkedIndex; }
            set
            {
                if (value < -1 || value >= _items.Count)
                    value = -1;
                if (value == _checkedIndex)
                    return;
                _checkedIndex = value;
                for (int i = 0; i < _buttons.Count; i++)
                    _buttons[i].Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The DataValue of the checked item (null when none is checked).</summary>
        public object Value
        {
            get { return _checkedIndex >= 0 ? _items[_checkedIndex].DataValue : null; }
            set
            {
                int index = -1;
                for (int i = 0; i < _items.Count; i++)
                {
                    if (Equals(_items[i].DataValue, value))
                    {
                        index = i;
                        break;
                    }
                }
                CheckedIndex = index;
            }
        }

        /// <summary>The border: None draws none, any other style a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>The look of the option buttons (colours).</summary>
        public Infragistics.Win.Appearance ItemAppearance
        {
            get
            {
                if (_itemAppearance == null)
                    ItemAppearance = new Infragistics.Win.Appearance();
                return _itemAppearance;
            }
            set
            {
                if (_itemAppearance != null)
                    _itemAppearance.Changed -= ItemAppearance_Changed;
                _itemAppearance = value;
                if (_itemAppearance != null)
                    _itemAppearance.Changed += ItemAppearance_Changed;
                ApplyItemAppearance();
            }
        }

        /// <summary>Pixels left between two option buttons.</summary>
        public int ItemSpacingVertical
        {
            get { return _itemSpacingVertical; }
            set
            {
                _itemSpacingVertical = value;
                PerformLayout();
            }
        }

        private void RebuildButtons()
        {
            SuspendLayout();
            foreach (RadioButton b in _buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            _buttons.Clear();
            for (int i = 0; i < _items.Count; i++)
            {
                RadioButton b = new RadioButton();
                b.AutoSize = true;
                b.Text = _items[i].ToString();
                b.Checked = i == _checkedIndex;
                b.TabStop = i == 0;
                b.CheckedChanged += Button_CheckedChanged;
                _buttons.Add(b);
                Controls.Add(b);
            }
            if (_checkedIndex >= _items.Count)
                _checkedIndex = -1;
            ApplyItemAppearance();
            ResumeLayout(true);
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked)
                CheckedIndex = _buttons.IndexOf(b);
        }

        private void ApplyItemAppearance()
        {
            if (_itemAppearance == null)
                return;
            foreach (RadioButton b in _buttons)
                _itemAppearance.ApplyTo(b);
        }

        private void ItemAppearance_Changed(object sender, EventArgs e)
        {
            ApplyItemAppearance();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = DisplayRectangle;
            int y = area.Top + 1;
            foreach (RadioButton b in _buttons)
            {
                b.Location = new Point(area.Left + 1, y);
                y += b.Height + _itemSpacingVertical;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
