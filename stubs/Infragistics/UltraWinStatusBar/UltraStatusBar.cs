// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>A status bar along the bottom of its parent that shows its Text.</summary>
    public class UltraStatusBar : StatusStrip
    {
        private readonly ToolStripStatusLabel _label;

        public UltraStatusBar()
        {
            SizingGrip = false;
            // Keeps its height while the text is empty.
            MinimumSize = new System.Drawing.Size(0, 22);
            _label = new ToolStripStatusLabel();
            _label.Spring = true;
            _label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Items.Add(_label);
        }

        /// <summary>The text shown in the status bar.</summary>
        public override string Text
        {
            get { return _label == null ? base.Text : _label.Text; }
            set
            {
                base.Text = value;
                if (_label != null)
                    _label.Text = value;
            }
        }
    }
}
