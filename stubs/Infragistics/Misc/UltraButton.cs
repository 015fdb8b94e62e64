// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button.</summary>
    public class UltraButton : Button, UltraButtonBase, ISupportInitialize
    {
        private bool _wrapText = true;

        /// <summary>The back colour as the designer writes it.</summary>
        [Browsable(false)]
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>Kept; a Windows Forms button wraps its text as it needs to.</summary>
        public bool WrapText
        {
            get { return _wrapText; }
            set { _wrapText = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
