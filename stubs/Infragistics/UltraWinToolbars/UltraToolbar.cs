// Stand-in for the Infragistics control library, written from the callers in this project.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A toolbar (or menu bar) of an <see cref="UltraToolbarsManager"/>. The manager shows it as a
    /// ToolStrip, or as a MenuStrip when it holds popup menus.
    /// </summary>
    public class UltraToolbar
    {
        private bool _visible = true;

        public UltraToolbar(string key)
        {
            Key = key ?? string.Empty;
            Tools = new ToolsCollection(this);
            Settings = new ToolbarSettings(this);
        }

        public string Key { get; }

        /// <summary>The toolbar's title.</summary>
        public string Text { get; set; }

        /// <summary>The row of the dock area the toolbar is shown in (0 is the top row).</summary>
        public int DockedRow { get; set; }

        /// <summary>The order of the toolbar within its row.</summary>
        public int DockedColumn { get; set; }

        /// <summary>The tool instances on the toolbar.</summary>
        public ToolsCollection Tools { get; }

        /// <summary>The tools set on this toolbar itself (the same collection as Tools).</summary>
        public ToolsCollection NonInheritedTools
        {
            get { return Tools; }
        }

        public ToolbarSettings Settings { get; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnToolsChanged();
            }
        }

        internal UltraToolbarsManager Manager { get; set; }

        /// <summary>The strip showing this toolbar, once the manager has built it.</summary>
        internal ToolStrip Strip { get; set; }

        /// <summary>True while the strip does not show the toolbar's current tools and settings.</summary>
        internal bool Dirty { get; set; } = true;

        internal void OnToolsChanged()
        {
            Dirty = true;
            if (Manager != null)
                Manager.MarkDirty();
        }
    }

    /// <summary>The settings of one toolbar.</summary>
    public class ToolbarSettings
    {
        private readonly UltraToolbar _toolbar;
        private Appearance _appearance;
        private ToolDisplayStyle _toolDisplayStyle;
        private int _paddingLeft;
        private int _paddingRight;

        internal ToolbarSettings(UltraToolbar toolbar)
        {
            _toolbar = toolbar;
        }

        /// <summary>Whether the user may customise the toolbar (the stand-in never lets them).</summary>
        public DefaultableBoolean AllowCustomize { get; set; }

        /// <summary>Whether the user may hide the toolbar (the stand-in never lets them).</summary>
        public DefaultableBoolean AllowHiding { get; set; }

        /// <summary>The toolbar's colours.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                    _appearance = new Appearance();
                return _appearance;
            }
            set
            {
                _appearance = value;
                _toolbar.OnToolsChanged();
            }
        }

        public ToolDisplayStyle ToolDisplayStyle
        {
            get { return _toolDisplayStyle; }
            set { _toolDisplayStyle = value; _toolbar.OnToolsChanged(); }
        }

        /// <summary>Space before the first tool, in pixels.</summary>
        public int PaddingLeft
        {
            get { return _paddingLeft; }
            set { _paddingLeft = value; _toolbar.OnToolsChanged(); }
        }

        /// <summary>Space after the last tool, in pixels.</summary>
        public int PaddingRight
        {
            get { return _paddingRight; }
            set { _paddingRight = value; _toolbar.OnToolsChanged(); }
        }

        /// <summary>The appearance if one was set, without creating one.</summary>
        internal Appearance AppearanceOrNull
        {
            get { return _appearance; }
        }
    }
}
