// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label with an Infragistics <see cref="Infragistics.Win.Appearance"/>.</summary>
    public class UltraLabel : Label, ControlBase, AutoSizeControlBase, ISupportInitialize
    {
        private Infragistics.Win.Appearance _appearance;
        private bool _wrapText = true;

        /// <summary>The look of the label; its colours, alignment and image are shown.</summary>
        public Infragistics.Win.Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                    Appearance = new Infragistics.Win.Appearance();
                return _appearance;
            }
            set
            {
                if (_appearance != null)
                    _appearance.Changed -= Appearance_Changed;
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                    _appearance.ApplyTo(this);
                }
            }
        }

        /// <summary>The back colour as the designer writes it.</summary>
        [Browsable(false)]
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// Whether the text wraps. When false, a label that is not auto-sized shows the text on
        /// one line, cut with an ellipsis.
        /// </summary>
        public bool WrapText
        {
            get { return _wrapText; }
            set
            {
                _wrapText = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_wrapText || AutoSize)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            ContentAlignment a = TextAlign;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                flags |= TextFormatFlags.VerticalCenter;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;
            if (Image != null)
                e.Graphics.DrawImage(Image, 0, 0);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, color, flags);
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _appearance.ApplyTo(this);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
