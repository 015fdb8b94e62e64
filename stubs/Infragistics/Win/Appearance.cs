// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// A bag of look settings (colours, alignment, image) that a control or part of a control
    /// uses. Controls that show an Appearance listen to <see cref="Changed"/> and re-apply it.
    /// </summary>
    public class Appearance
    {
        private Color _backColor = Color.Empty;
        private Color _backColor2 = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private GradientStyle _backGradientStyle;
        private GradientAlignment _backGradientAlignment;
        private Alpha _backColorAlpha;
        private Alpha _themedElementAlpha;
        private TextTrimming _textTrimming;
        private HAlign _textHAlign;
        private object _image;

        /// <summary>Raised when any setting changes.</summary>
        public event EventHandler Changed;

        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
        /// <summary>The second colour of a gradient background; kept (Windows Forms paints plain backgrounds).</summary>
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; OnChanged(); } }
        public GradientStyle BackGradientStyle { get { return _backGradientStyle; } set { _backGradientStyle = value; OnChanged(); } }
        public GradientAlignment BackGradientAlignment { get { return _backGradientAlignment; } set { _backGradientAlignment = value; OnChanged(); } }
        public Alpha BackColorAlpha { get { return _backColorAlpha; } set { _backColorAlpha = value; OnChanged(); } }
        public Alpha ThemedElementAlpha { get { return _themedElementAlpha; } set { _themedElementAlpha = value; OnChanged(); } }
        public TextTrimming TextTrimming { get { return _textTrimming; } set { _textTrimming = value; OnChanged(); } }
        public HAlign TextHAlign { get { return _textHAlign; } set { _textHAlign = value; OnChanged(); } }

        /// <summary>The horizontal text alignment by name ("Left", "Center", "Right").</summary>
        public string TextHAlignAsString
        {
            get { return _textHAlign.ToString(); }
            set { TextHAlign = string.IsNullOrEmpty(value) ? HAlign.Default : (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        /// <summary>An <see cref="System.Drawing.Image"/> (or an image-list index) to show.</summary>
        public object Image { get { return _image; } set { _image = value; OnChanged(); } }

        protected virtual void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies the settings that Windows Forms can show to <paramref name="control"/>.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null)
                return;
            if (!_foreColor.IsEmpty)
                control.ForeColor = _foreColor;
            if (_backColorAlpha == Alpha.Transparent)
                control.BackColor = Color.Transparent;
            else if (!_backColor.IsEmpty)
                control.BackColor = _backColor;

            Image image = _image as Image;
            Label label = control as Label;
            if (label != null)
            {
                if (_textHAlign != HAlign.Default)
                    label.TextAlign = ToContentAlignment(label.TextAlign);
                if (image != null)
                    label.Image = image;
                if (_textTrimming == TextTrimming.EllipsisCharacter)
                    label.AutoEllipsis = true;
                return;
            }
            ButtonBase button = control as ButtonBase;
            if (button != null)
            {
                if (_textHAlign != HAlign.Default)
                    button.TextAlign = ToContentAlignment(button.TextAlign);
                if (image != null)
                    button.Image = image;
            }
        }

        /// <summary>
        /// <paramref name="current"/> with its horizontal part replaced by <see cref="TextHAlign"/>
        /// (unchanged when that is Default).
        /// </summary>
        internal ContentAlignment ToContentAlignment(ContentAlignment current)
        {
            // ContentAlignment: 0x1,0x2,0x4 is the top row, 0x10.. the middle, 0x100.. the bottom.
            int cur = (int)current;
            int row = cur >= 0x100 ? 2 : cur >= 0x10 ? 1 : 0;
            int col;
            switch (_textHAlign)
            {
                case HAlign.Left: col = 0; break;
                case HAlign.Center: col = 1; break;
                case HAlign.Right: col = 2; break;
                default: return current;
            }
            return (ContentAlignment)((1 << col) << (row * 4));
        }
    }
}
