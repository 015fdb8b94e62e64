// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        /// <summary>The tab that is selected now.</summary>
        public UltraTab Tab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>The margins around the tab pages; the designer only marks them for saving.</summary>
    public class TabPageMargins
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// A tab control whose tab strip is driven by <see cref="Tabs"/>: the pages of the visible
    /// tabs are shown in the order of the tabs. The shared controls page is not a tab; its
    /// controls are shown on the selected page.
    /// </summary>
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection _tabs;
        private readonly TabPageMargins _tabPageMargins = new TabPageMargins();
        private UltraTabSharedControlsPage _sharedControlsPage;
        private UltraTab _lastSelected;
        private Color _backColorInternal = Color.Empty;
        private bool _syncing;

        public UltraTabControl()
        {
            _tabs = new UltraTabsCollection(this);
            ShowToolTips = true;
        }

        /// <summary>Raised when another tab becomes the selected one.</summary>
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>The tabs, in the order they are shown.</summary>
        public UltraTabsCollection Tabs
        {
            get { return _tabs; }
        }

        /// <summary>The page whose controls show on every tab.</summary>
        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return _sharedControlsPage; }
            set
            {
                if (_sharedControlsPage != null)
                    _sharedControlsPage.Owner = null;
                _sharedControlsPage = value;
                if (value != null)
                    value.Owner = this;
                ShowSharedControls();
            }
        }

        /// <summary>The selected tab, or null.</summary>
        public UltraTab ActiveTab
        {
            get
            {
                UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
                return page == null ? null : page.Tab;
            }
        }

        /// <summary>The selected tab, or null. Setting it selects the tab's page.</summary>
        public new UltraTab SelectedTab
        {
            get { return ActiveTab; }
            set
            {
                if (value == null || value.TabPage == null || !TabPages.Contains(value.TabPage))
                    return;
                base.SelectedTab = value.TabPage;
                // Without a window handle the tab control raises no SelectedIndexChanged.
                ShowSharedControls();
                RaiseSelectedTabChanged();
            }
        }

        /// <summary>How many tabs one row holds; kept (the strip scrolls when the tabs do not fit).</summary>
        public int TabsPerRow { get; set; }

        /// <summary>The size of the page area; setting it resizes the control around it.</summary>
        public Size TabPageSize
        {
            get { return DisplayRectangle.Size; }
            set
            {
                Size page = DisplayRectangle.Size;
                Size = new Size(Width - page.Width + value.Width, Height - page.Height + value.Height);
            }
        }

        public TabPageMargins TabPageMargins
        {
            get { return _tabPageMargins; }
        }

        /// <summary>The back colour as the designer writes it; kept (the tab strip is drawn by the system).</summary>
        [Browsable(false)]
        public Color BackColorInternal
        {
            get { return _backColorInternal; }
            set { _backColorInternal = value; }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new UltraTabControlControls(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_syncing)
            {
                ShowSharedControls();
                RaiseSelectedTabChanged();
            }
        }

        /// <summary>Makes the tab strip show the pages of the visible tabs, in the order of <see cref="Tabs"/>.</summary>
        internal void SyncPages()
        {
            if (_syncing)
                return;
            _syncing = true;
            try
            {
                List<TabPage> desired = new List<TabPage>();
                foreach (UltraTab tab in _tabs)
                {
                    if (tab.Visible && tab.TabPage != null && !desired.Contains(tab.TabPage))
                        desired.Add(tab.TabPage);
                }
                List<TabPage> current = new List<TabPage>();
                foreach (TabPage page in TabPages)
                    current.Add(page);

                int first = 0;
                while (first < current.Count && first < desired.Count && current[first] == desired[first])
                    first++;
                if (first < current.Count || first < desired.Count)
                {
                    SuspendLayout();
                    for (int i = current.Count - 1; i >= first; i--)
                        TabPages.Remove(current[i]);
                    for (int i = first; i < desired.Count; i++)
                        TabPages.Add(desired[i]);
                    ResumeLayout();
                }
                if (base.SelectedIndex < 0 && TabPages.Count > 0)
                    base.SelectedIndex = 0;
            }
            finally
            {
                _syncing = false;
            }
            ShowSharedControls();
            RaiseSelectedTabChanged();
        }

        /// <summary>Moves the shared controls onto the selected page.</summary>
        internal void ShowSharedControls()
        {
            TabPage page = base.SelectedTab;
            if (_sharedControlsPage == null || page == null)
                return;
            foreach (Control c in _sharedControlsPage.SharedControls)
            {
                if (c.Parent != page && !c.IsDisposed)
                {
                    page.Controls.Add(c);
                    c.BringToFront();
                }
            }
        }

        private void RaiseSelectedTabChanged()
        {
            UltraTab tab = ActiveTab;
            if (tab == _lastSelected)
                return;
            _lastSelected = tab;
            if (tab != null)
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// The child controls: the shared controls page is taken as <see cref="SharedControlsPage"/>
        /// instead of becoming a tab, and pages follow the tabs.
        /// </summary>
        private sealed class UltraTabControlControls : TabControl.ControlCollection
        {
            private readonly UltraTabControl _owner;

            public UltraTabControlControls(UltraTabControl owner)
                : base(owner)
            {
                _owner = owner;
            }

            public override void Add(Control value)
            {
                UltraTabSharedControlsPage shared = value as UltraTabSharedControlsPage;
                if (shared != null)
                {
                    if (_owner._sharedControlsPage == null)
                        _owner.SharedControlsPage = shared;
                    return;
                }
                // Only pages can be children of a TabControl; what else the program adds (the
                // error provider's icon window for a page) is not kept.
                if (!(value is TabPage))
                    return;
                base.Add(value);
                if (_owner._tabs.Count > 0)
                    _owner.SyncPages();
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                // Pages stack in the order of the tabs and the shared page is no child:
                // neither has a z-order to change, nor has a control Add did not keep.
                if (child is TabPage || !Contains(child))
                    return;
                base.SetChildIndex(child, newIndex);
            }
        }
    }
}
