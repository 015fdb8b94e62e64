// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    /// <summary>A progress bar.</summary>
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
