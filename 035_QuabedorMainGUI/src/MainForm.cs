/*
 * Declares one delegate type for toolbar click handlers that also receive a file name.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinToolbars;
using Quabedor.Delta;

namespace Quabedor.MainGUI
{
    /// <summary>
    /// Returns nothing; filename is passed alongside the usual sender and ToolClickEventArgs pair.
    /// </summary>
    public delegate void StoreFontSet(object sender, ToolClickEventArgs e, string filename);
}
