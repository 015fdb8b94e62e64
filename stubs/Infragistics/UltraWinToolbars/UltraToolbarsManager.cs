// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Holds the tools and toolbars of a form and shows them: each toolbar becomes a ToolStrip (a
    /// MenuStrip when it holds popup menus) in the top <see cref="UltraToolbarsDockArea"/> of
    /// <see cref="DockWithinContainer"/>; popup menus become drop-downs that are filled afresh
    /// each time they open. Clicks raise the tool's and the manager's ToolClick with the
    /// instance that was clicked.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly Dictionary<ToolStripItem, ItemInfo> _liveItems = new Dictionary<ToolStripItem, ItemInfo>();
        private Control _container;
        private Size _imageSizeSmall = new Size(16, 16);
        private int _updateCount;
        private bool _initializing;
        private bool _dirty;
        private bool _buildPosted;
        private ContextMenuStrip _contextMenu;

        public UltraToolbarsManager()
        {
            Toolbars = new ToolbarsCollection(this);
            Tools = new ToolsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Raised when any tool is clicked.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>Raised when a popup menu is about to open.</summary>
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        /// <summary>The toolbars; they are shown in rows by DockedRow and DockedColumn.</summary>
        public ToolbarsCollection Toolbars { get; }

        /// <summary>The root tools, one per key.</summary>
        public ToolsCollection Tools { get; }

        /// <summary>The form (or other control) the toolbars are shown on.</summary>
        public Control DockWithinContainer
        {
            get { return _container; }
            set
            {
                _container = value;
                MarkAllDirty();
            }
        }

        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>The size toolbar images are drawn at.</summary>
        public Size ImageSizeSmall
        {
            get { return _imageSizeSmall; }
            set
            {
                _imageSizeSmall = value;
                MarkAllDirty();
            }
        }

        /// <summary>Menus always show all their entries (they always do in the stand-in).</summary>
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

        public int DesignerFlags { get; set; }

        /// <summary>Whether the user may move toolbars (the stand-in's toolbars never move).</summary>
        public bool LockToolbars { get; set; }

        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

        public int ShowFullMenusDelay { get; set; }

        public bool ShowQuickCustomizeButton { get; set; }

        /// <summary>Holds back showing changes until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
            if (_updateCount == 0 && _dirty)
                ScheduleBuild();
        }

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            MarkAllDirty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _contextMenu != null)
            {
                _contextMenu.Dispose();
                _contextMenu = null;
            }
            base.Dispose(disposing);
        }

        internal void RaiseToolClick(ToolClickEventArgs e)
        {
            ToolClickEventHandler handler = ToolClick;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseBeforeToolDropdown(ToolBase tool)
        {
            BeforeToolDropdownEventHandler handler = BeforeToolDropdown;
            if (handler != null)
                handler(this, new BeforeToolDropdownEventArgs(tool));
        }

        /// <summary>Removes the instances of a root tool that left the manager.</summary>
        internal void RemoveInstances(string key)
        {
            foreach (UltraToolbar toolbar in Toolbars)
                toolbar.Tools.RemoveKey(key);
            foreach (ToolBase tool in Tools)
            {
                PopupMenuTool popup = tool as PopupMenuTool;
                if (popup != null)
                    popup.Tools.RemoveKey(key);
            }
        }

        /// <summary>The one context menu ShowPopup fills and shows (reused, never disposed while in use).</summary>
        internal ContextMenuStrip ContextMenu
        {
            get
            {
                if (_contextMenu == null)
                    _contextMenu = ToolStripBuilder.CreateContextMenu();
                return _contextMenu;
            }
        }

        #region Items on screen

        internal sealed class ItemInfo
        {
            public ToolBase Tool;
            public UltraToolbar Toolbar;
        }

        internal void Register(ToolStripItem item, ToolBase tool, UltraToolbar toolbar)
        {
            _liveItems[item] = new ItemInfo { Tool = tool, Toolbar = toolbar };
        }

        internal void Unregister(ToolStripItem item)
        {
            _liveItems.Remove(item);
        }

        /// <summary>Shows the current settings of the tool on every item for it (all instances, for a root tool).</summary>
        internal void RefreshItems(ToolBase tool)
        {
            if (_liveItems.Count == 0)
                return;
            bool isRoot = tool.IsRoot;
            foreach (KeyValuePair<ToolStripItem, ItemInfo> pair in new List<KeyValuePair<ToolStripItem, ItemInfo>>(_liveItems))
            {
                ToolBase shown = pair.Value.Tool;
                if (shown == tool || (isRoot && string.Equals(shown.Key, tool.Key, StringComparison.OrdinalIgnoreCase)))
                    ToolStripBuilder.Apply(pair.Key, shown, pair.Value.Toolbar);
            }
        }

        #endregion

        #region Building the toolbars

        private void MarkAllDirty()
        {
            foreach (UltraToolbar toolbar in Toolbars)
                toolbar.Dirty = true;
            MarkDirty();
        }

        /// <summary>Called when a toolbar changed: shows it again, now or (during updates) later.</summary>
        internal void MarkDirty()
        {
            _dirty = true;
            if (_initializing || _updateCount > 0)
                return;
            ScheduleBuild();
        }

        /// <summary>
        /// Builds at once while the container has no window yet; afterwards posts the build, so a
        /// toolbar is never rebuilt inside the click of one of its own buttons.
        /// </summary>
        private void ScheduleBuild()
        {
            Control container = _container;
            if (container == null || container.IsDisposed)
                return;
            if (!container.IsHandleCreated)
            {
                Build();
                return;
            }
            if (_buildPosted)
                return;
            _buildPosted = true;
            container.BeginInvoke(new MethodInvoker(Build));
        }

        private void Build()
        {
            _buildPosted = false;
            if (!_dirty)
                return;
            _dirty = false;
            Control container = _container;
            if (container == null || container.IsDisposed)
                return;

            List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
            UltraToolbarsDockArea top = null;
            foreach (Control child in container.Controls)
            {
                UltraToolbarsDockArea area = child as UltraToolbarsDockArea;
                if (area == null || area.ToolbarsManager != this)
                    continue;
                areas.Add(area);
                if (top == null && area.DockedPosition == DockedPosition.Top)
                    top = area;
            }
            if (top == null)
            {
                top = new UltraToolbarsDockArea();
                top.ToolbarsManager = this;
                container.Controls.Add(top);
                areas.Add(top);
            }

            // Row by row, then column by column.
            List<UltraToolbar> ordered = new List<UltraToolbar>(Toolbars);
            List<UltraToolbar> original = new List<UltraToolbar>(Toolbars);
            ordered.Sort(delegate (UltraToolbar a, UltraToolbar b)
            {
                int c = a.DockedRow.CompareTo(b.DockedRow);
                if (c == 0)
                    c = a.DockedColumn.CompareTo(b.DockedColumn);
                if (c == 0)
                    c = original.IndexOf(a).CompareTo(original.IndexOf(b));
                return c;
            });

            top.SuspendLayout();
            int extent = 0;
            for (int i = 0; i < ordered.Count; i++)
            {
                UltraToolbar toolbar = ordered[i];
                bool wantsMenu = false;
                foreach (ToolBase tool in toolbar.Tools)
                    wantsMenu |= tool is PopupMenuTool;

                ToolStrip strip = toolbar.Strip;
                if (strip == null || (strip is MenuStrip) != wantsMenu)
                {
                    if (strip != null)
                    {
                        ToolStripBuilder.ClearItems(this, strip.Items);
                        strip.Parent = null;
                    }
                    strip = wantsMenu ? new MenuStrip() : new ToolStrip();
                    strip.Dock = DockStyle.Top;
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    strip.Name = toolbar.Key;
                    strip.Text = toolbar.Text ?? toolbar.Key;
                    toolbar.Strip = strip;
                    toolbar.Dirty = true;
                    top.Controls.Add(strip);
                    Form form = container as Form;
                    if (wantsMenu && form != null && form.MainMenuStrip == null)
                        form.MainMenuStrip = (MenuStrip)strip;
                }
                if (toolbar.Dirty)
                {
                    toolbar.Dirty = false;
                    FillStrip(toolbar, strip);
                }
                // Docked controls are laid out from the last one back, so the first row goes last.
                top.Controls.SetChildIndex(strip, ordered.Count - 1 - i);
                if (toolbar.Visible)
                    extent += strip.AutoSize ? strip.PreferredSize.Height : strip.Height;
            }
            top.ResumeLayout();

            foreach (UltraToolbarsDockArea area in areas)
                area.SetExtent(area == top ? extent : 0);
        }

        private void FillStrip(UltraToolbar toolbar, ToolStrip strip)
        {
            strip.SuspendLayout();
            ToolStripBuilder.ClearItems(this, strip.Items);
            if (!(strip is MenuStrip) && !_imageSizeSmall.IsEmpty)
                strip.ImageScalingSize = _imageSizeSmall;
            ToolbarSettings settings = toolbar.Settings;
            if (settings.PaddingLeft != 0 || settings.PaddingRight != 0)
                strip.Padding = new Padding(settings.PaddingLeft, strip.Padding.Top, settings.PaddingRight, strip.Padding.Bottom);
            Appearance appearance = settings.AppearanceOrNull;
            if (appearance != null)
            {
                if (!appearance.BackColor.IsEmpty)
                    strip.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty)
                    strip.ForeColor = appearance.ForeColor;
            }
            ToolStripBuilder.FillItems(this, toolbar, strip.Items, toolbar.Tools, strip is MenuStrip);
            if (!(strip is MenuStrip))
            {
                // A toolbar is made tall enough for its images itself: Mono's ToolStrip does not
                // grow with ImageScalingSize.
                bool hasImage = false;
                foreach (ToolStripItem item in strip.Items)
                    hasImage |= item.Image != null;
                strip.AutoSize = false;
                strip.Height = hasImage ? Math.Max(25, strip.ImageScalingSize.Height + 7) : 25;
            }
            strip.Visible = toolbar.Visible;
            strip.ResumeLayout();
        }

        #endregion
    }
}
