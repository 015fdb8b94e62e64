// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button.</summary>
    public class UltraButton : Button, AutoSizeControlBase, UltraButtonBase, ISupportInitialize
    {
        /// <summary>The back colour as the designer writes it.</summary>
        [Browsable(false)]
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
