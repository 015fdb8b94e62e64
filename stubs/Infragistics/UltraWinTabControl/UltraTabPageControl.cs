// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The page of one <see cref="UltraTab"/>.</summary>
    public class UltraTabPageControl : TabPage
    {
        /// <summary>The tab that shows this page (set through <see cref="UltraTab.TabPage"/>).</summary>
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>
    /// Holds the controls that every page of the tab control shows. It is never a tab of its
    /// own: its controls are moved onto whichever page is selected.
    /// </summary>
    public class UltraTabSharedControlsPage : TabPage
    {
        private readonly List<Control> _shared = new List<Control>();

        internal UltraTabControl Owner { get; set; }

        /// <summary>The shared controls, wherever they are at the moment.</summary>
        internal IList<Control> SharedControls
        {
            get
            {
                foreach (Control c in Controls)
                {
                    if (!_shared.Contains(c))
                        _shared.Add(c);
                }
                return _shared;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (Owner != null)
                Owner.ShowSharedControls();
        }
    }
}
