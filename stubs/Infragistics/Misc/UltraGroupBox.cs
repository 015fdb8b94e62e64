// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A group box.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>The back colour as the designer writes it.</summary>
        [Browsable(false)]
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>Whether the box is drawn with the OS theme: the Windows Forms box always is.</summary>
        public bool SupportThemes { get; set; } = true;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
