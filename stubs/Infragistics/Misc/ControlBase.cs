// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    // The callers only cast UltraLabel / UltraButton to these base types to set a property
    // (WrapText, AutoSize, ImeMode). The stand-in controls derive from the Windows Forms
    // controls, so these bases are interfaces that those controls implement.

    /// <summary>A Misc control whose text can wrap (the label).</summary>
    public interface ControlBase
    {
        /// <summary>Whether the text may wrap onto more lines.</summary>
        bool WrapText { get; set; }
    }

    /// <summary>A Misc control that can size itself to its content.</summary>
    public interface AutoSizeControlBase
    {
        bool AutoSize { get; set; }
    }

    /// <summary>The base of the button controls.</summary>
    public interface UltraButtonBase
    {
        ImeMode ImeMode { get; set; }
    }
}
