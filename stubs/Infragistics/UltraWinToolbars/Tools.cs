// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A tool of an <see cref="UltraToolbarsManager"/>. The tool held in the manager's Tools is the
    /// "root" tool of its key; the tools on toolbars and in popup menus are instances of it (made
    /// with AddTool), found again by key. SharedProps and the ToolClick event belong to the root and
    /// so are shared by every instance; InstanceProps belong to each instance.
    /// </summary>
    public abstract class ToolBase : DisposableObject
    {
        private readonly string _key;
        private readonly ToolSharedProps _sharedProps;
        private readonly ToolInstanceProps _instanceProps;
        private ToolClickEventHandler _toolClick;

        protected ToolBase(string key)
        {
            _key = key ?? string.Empty;
            _sharedProps = new ToolSharedProps(this);
            _instanceProps = new ToolInstanceProps(this);
        }

        public string Key
        {
            get { return _key; }
        }

        /// <summary>Any object the program keeps with this tool.</summary>
        public object Tag { get; set; }

        /// <summary>The settings shared by every instance of this key.</summary>
        public ToolSharedProps SharedProps
        {
            get { return Root._sharedProps; }
        }

        /// <summary>The settings of this instance only; they win over SharedProps.</summary>
        public ToolInstanceProps InstanceProps
        {
            get { return _instanceProps; }
        }

        /// <summary>Raised when any instance of this key is clicked.</summary>
        public event ToolClickEventHandler ToolClick
        {
            add { Root._toolClick += value; }
            remove { Root._toolClick -= value; }
        }

        /// <summary>The collection the tool is in (the manager's, a toolbar's or a popup's).</summary>
        internal ToolsCollection Owner { get; set; }

        internal UltraToolbarsManager Manager
        {
            get { return Owner == null ? null : Owner.Manager; }
        }

        internal bool IsRoot
        {
            get { return Owner != null && Owner.IsRootCollection; }
        }

        /// <summary>The manager's tool of this key; the tool itself while it has none.</summary>
        internal ToolBase Root
        {
            get
            {
                if (IsRoot)
                    return this;
                UltraToolbarsManager manager = Manager;
                ToolBase root = manager == null ? null : manager.Tools.Find(_key);
                return root ?? this;
            }
        }

        /// <summary>A new instance of this tool, of the same type and key.</summary>
        internal abstract ToolBase CreateInstance();

        /// <summary>The caption shown: the instance's, else the shared one, else the key.</summary>
        internal string DisplayCaption
        {
            get { return _instanceProps.Caption ?? SharedProps.Caption ?? _key; }
        }

        internal bool DisplayVisible
        {
            get
            {
                if (_instanceProps.Visible == DefaultableBoolean.False)
                    return false;
                if (_instanceProps.Visible == DefaultableBoolean.True)
                    return true;
                return SharedProps.Visible;
            }
        }

        /// <summary>Raises ToolClick for a click on this instance (the tool's, then the manager's).</summary>
        internal void PerformClick()
        {
            UltraToolbarsManager manager = Manager;
            ToolClickEventArgs args = new ToolClickEventArgs(this);
            ToolClickEventHandler handler = Root._toolClick;
            if (handler != null)
                handler(this, args);
            if (manager != null)
                manager.RaiseToolClick(args);
        }

        /// <summary>Shows a changed caption, image, enabled or visible state on screen.</summary>
        internal void NotifyChanged()
        {
            UltraToolbarsManager manager = Manager;
            if (manager != null)
                manager.RefreshItems(this);
        }

        protected override void OnDispose()
        {
            if (Owner != null)
                Owner.Remove(this);
            base.OnDispose();
        }
    }

    /// <summary>A plain button (on a toolbar) or entry (in a menu).</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        internal override ToolBase CreateInstance()
        {
            return new ButtonTool(Key);
        }
    }

    /// <summary>A text that cannot be clicked.</summary>
    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }

        internal override ToolBase CreateInstance()
        {
            return new LabelTool(Key);
        }
    }

    /// <summary>
    /// A menu of tools: a drop-down on a menu bar or toolbar, a submenu, or (with ShowPopup) a
    /// context menu. Its Tools are shared by every instance of the key.
    /// </summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection _tools;
        private ToolDropdownEventHandler _afterToolDropdown;
        private ToolDropdownEventHandler _afterToolCloseup;

        public PopupMenuTool(string key) : base(key)
        {
            _tools = new ToolsCollection(this);
        }

        /// <summary>The entries of the menu.</summary>
        public ToolsCollection Tools
        {
            get
            {
                PopupMenuTool root = Root as PopupMenuTool;
                return (root ?? this)._tools;
            }
        }

        public bool Checked { get; set; }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        /// <summary>Raised when the menu has opened.</summary>
        public event ToolDropdownEventHandler AfterToolDropdown
        {
            add { RootPopup._afterToolDropdown += value; }
            remove { RootPopup._afterToolDropdown -= value; }
        }

        /// <summary>Raised when the menu has closed.</summary>
        public event ToolDropdownEventHandler AfterToolCloseup
        {
            add { RootPopup._afterToolCloseup += value; }
            remove { RootPopup._afterToolCloseup -= value; }
        }

        private PopupMenuTool RootPopup
        {
            get { return (Root as PopupMenuTool) ?? this; }
        }

        /// <summary>Shows the menu as a context menu at the mouse pointer.</summary>
        public void ShowPopup()
        {
            ToolStripBuilder.ShowContextMenu(Manager, this);
        }

        internal void RaiseAfterToolDropdown()
        {
            ToolDropdownEventHandler handler = RootPopup._afterToolDropdown;
            if (handler != null)
                handler(this, new ToolDropdownEventArgs(this));
        }

        internal void RaiseAfterToolCloseup()
        {
            ToolDropdownEventHandler handler = RootPopup._afterToolCloseup;
            if (handler != null)
                handler(this, new ToolDropdownEventArgs(this));
        }

        internal override ToolBase CreateInstance()
        {
            return new PopupMenuTool(Key);
        }
    }

    /// <summary>The settings of a tool shared by all its instances.</summary>
    public class ToolSharedProps
    {
        private readonly ToolBase _tool;
        private string _caption;
        private bool _enabled = true;
        private bool _visible = true;

        internal ToolSharedProps(ToolBase tool)
        {
            _tool = tool;
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _tool.NotifyChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _tool.NotifyChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _tool.NotifyChanged(); }
        }
    }

    /// <summary>The settings of one instance of a tool.</summary>
    public class ToolInstanceProps
    {
        private readonly ToolBase _tool;
        private string _caption;
        private DefaultableBoolean _visible;
        private bool _isFirstInGroup;

        internal ToolInstanceProps(ToolBase tool)
        {
            _tool = tool;
            AppearancesSmall = new ToolAppearances(tool);
            AppearancesLarge = new ToolAppearances(tool);
        }

        /// <summary>The caption of this instance; null uses SharedProps.Caption.</summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _tool.NotifyChanged(); }
        }

        /// <summary>Any object the program keeps with this instance.</summary>
        public object Tag { get; set; }

        /// <summary>Shows or hides this instance; Default follows SharedProps.Visible.</summary>
        public DefaultableBoolean Visible
        {
            get { return _visible; }
            set { _visible = value; _tool.NotifyChanged(); }
        }

        /// <summary>Puts a separator before this instance.</summary>
        public bool IsFirstInGroup
        {
            get { return _isFirstInGroup; }
            set { _isFirstInGroup = value; _tool.NotifyChanged(); }
        }

        /// <summary>The look (image) in menus and toolbars.</summary>
        public ToolAppearances AppearancesSmall { get; }

        /// <summary>The look (image) when large images are shown.</summary>
        public ToolAppearances AppearancesLarge { get; }
    }

    /// <summary>Holds the Appearance of a tool for one image size.</summary>
    public class ToolAppearances
    {
        private readonly ToolBase _tool;
        private Appearance _appearance;

        internal ToolAppearances(ToolBase tool)
        {
            _tool = tool;
        }

        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                    Appearance = new Appearance();
                return _appearance;
            }
            set
            {
                if (_appearance != null)
                    _appearance.Changed -= OnAppearanceChanged;
                _appearance = value;
                if (_appearance != null)
                    _appearance.Changed += OnAppearanceChanged;
                _tool.NotifyChanged();
            }
        }

        /// <summary>The image set, without creating an Appearance.</summary>
        internal System.Drawing.Image Image
        {
            get { return _appearance == null ? null : _appearance.Image as System.Drawing.Image; }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            _tool.NotifyChanged();
        }
    }
}
