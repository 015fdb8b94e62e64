// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box.</summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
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
