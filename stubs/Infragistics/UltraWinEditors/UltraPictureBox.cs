// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A picture box.</summary>
    public class UltraPictureBox : PictureBox, ISupportInitialize
    {
        /// <summary>The colour of the border's shadow; kept (the Windows Forms box draws no shadow).</summary>
        public Color BorderShadowColor { get; set; } = Color.Empty;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
