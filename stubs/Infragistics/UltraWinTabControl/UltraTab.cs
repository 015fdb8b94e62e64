// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// One tab of an <see cref="UltraTabControl"/>: a key, a caption and the page it shows.
    /// A tab that is not visible (or removed from <see cref="UltraTabControl.Tabs"/>) keeps its
    /// page out of the tab strip.
    /// </summary>
    public class UltraTab
    {
        private string _text;
        private string _toolTipText;
        private UltraTabPageControl _tabPage;
        private bool _visible = true;

        /// <summary>The tab control whose <see cref="UltraTabControl.Tabs"/> holds this tab.</summary>
        internal UltraTabControl TabControl { get; set; }

        /// <summary>A name to find the tab by in <see cref="UltraTabControl.Tabs"/>.</summary>
        public string Key { get; set; }

        /// <summary>The position of the tab in its tab control's Tabs, or -1.</summary>
        public int Index
        {
            get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); }
        }

        /// <summary>The caption shown on the tab.</summary>
        public string Text
        {
            get { return _text ?? string.Empty; }
            set
            {
                _text = value;
                if (_tabPage != null)
                    _tabPage.Text = Text;
            }
        }

        public string ToolTipText
        {
            get { return _toolTipText ?? string.Empty; }
            set
            {
                _toolTipText = value;
                if (_tabPage != null)
                    _tabPage.ToolTipText = ToolTipText;
            }
        }

        /// <summary>The page shown while this tab is selected.</summary>
        public UltraTabPageControl TabPage
        {
            get { return _tabPage; }
            set
            {
                if (_tabPage != null && _tabPage.Tab == this)
                    _tabPage.Tab = null;
                _tabPage = value;
                if (_tabPage != null)
                {
                    _tabPage.Tab = this;
                    if (_text != null)
                        _tabPage.Text = _text;
                    if (_toolTipText != null)
                        _tabPage.ToolTipText = _toolTipText;
                }
                TabControl?.SyncPages();
            }
        }

        /// <summary>Whether the tab is shown in the tab strip.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                TabControl?.SyncPages();
            }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The tabs of an <see cref="UltraTabControl"/>, in the order they are shown.</summary>
    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabControl _owner;
        private bool _inRange;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            _owner = owner;
        }

        /// <summary>The tab with the given key (case-insensitive), or null.</summary>
        public UltraTab this[string key]
        {
            get
            {
                foreach (UltraTab tab in this)
                {
                    if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
                        return tab;
                }
                return null;
            }
        }

        public void AddRange(UltraTab[] tabs)
        {
            _inRange = true;
            try
            {
                foreach (UltraTab tab in tabs)
                    Add(tab);
            }
            finally
            {
                _inRange = false;
            }
            _owner.SyncPages();
        }

        protected override void InsertItem(int index, UltraTab item)
        {
            base.InsertItem(index, item);
            item.TabControl = _owner;
            Changed();
        }

        protected override void SetItem(int index, UltraTab item)
        {
            this[index].TabControl = null;
            base.SetItem(index, item);
            item.TabControl = _owner;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TabControl = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (UltraTab tab in this)
                tab.TabControl = null;
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (!_inRange)
                _owner.SyncPages();
        }
    }
}
