// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// The strip along one side of the form that holds the toolbars of an
    /// <see cref="UltraToolbarsManager"/>. It docks to its side; the manager puts the toolbars
    /// in it and sizes it to them (an area without toolbars has no size).
    /// </summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition _dockedPosition;

        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return _dockedPosition; }
            set
            {
                _dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    default: Dock = DockStyle.Top; break;
                }
            }
        }

        /// <summary>The manager whose toolbars this area shows.</summary>
        public UltraToolbarsManager ToolbarsManager { get; set; }

        /// <summary>Sets the area's height (top, bottom) or width (left, right).</summary>
        internal void SetExtent(int extent)
        {
            if (_dockedPosition == DockedPosition.Left || _dockedPosition == DockedPosition.Right)
            {
                if (Width != extent)
                    Width = extent;
            }
            else if (Height != extent)
            {
                Height = extent;
            }
        }
    }
}
