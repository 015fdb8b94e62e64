// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Makes the Windows Forms items (buttons, menu entries, drop-downs) that show tools.</summary>
    internal static class ToolStripBuilder
    {
        /// <summary>The context menu used by popups whose manager is not known.</summary>
        private static ContextMenuStrip _looseContextMenu;

        /// <summary>Adds an item for each tool, with a separator before each IsFirstInGroup tool.</summary>
        internal static void FillItems(UltraToolbarsManager manager, UltraToolbar toolbar, ToolStripItemCollection items, ToolsCollection tools, bool menuStyle)
        {
            foreach (ToolBase tool in new System.Collections.Generic.List<ToolBase>(tools))
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(CreateItem(manager, toolbar, tool, menuStyle));
            }
        }

        /// <summary>
        /// Takes the items off (and forgets them). They are not disposed: this may run while one of
        /// them is still inside its own Click.
        /// </summary>
        internal static void ClearItems(UltraToolbarsManager manager, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                    ClearItems(manager, dropDown.DropDownItems);
                if (manager != null)
                    manager.Unregister(item);
            }
            items.Clear();
        }

        private static ToolStripItem CreateItem(UltraToolbarsManager manager, UltraToolbar toolbar, ToolBase tool, bool menuStyle)
        {
            ToolStripItem item;
            PopupMenuTool popup = tool as PopupMenuTool;
            if (popup != null)
            {
                ToolStripDropDownItem dropDown = menuStyle ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                FillDropDown(manager, popup, dropDown);
                dropDown.DropDownOpening += delegate
                {
                    if (manager != null)
                        manager.RaiseBeforeToolDropdown(popup);
                    FillDropDown(manager, popup, dropDown);
                };
                dropDown.DropDownOpened += delegate { popup.RaiseAfterToolDropdown(); };
                dropDown.DropDownClosed += delegate { popup.RaiseAfterToolCloseup(); };
                item = dropDown;
            }
            else if (tool is LabelTool)
            {
                item = new ToolStripLabel();
            }
            else
            {
                item = menuStyle ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += delegate { tool.PerformClick(); };
            }
            item.Name = tool.Key;
            if (manager != null)
                manager.Register(item, tool, toolbar);
            Apply(item, tool, toolbar);
            return item;
        }

        /// <summary>Fills a drop-down with the popup's current tools; an empty one gets a hidden entry so it can still open.</summary>
        private static void FillDropDown(UltraToolbarsManager manager, PopupMenuTool popup, ToolStripDropDownItem dropDown)
        {
            ToolStripItemCollection items = dropDown.DropDownItems;
            ClearItems(manager, items);
            FillItems(manager, null, items, popup.Tools, true);
            if (items.Count == 0)
            {
                ToolStripMenuItem empty = new ToolStripMenuItem();
                empty.Available = false;
                items.Add(empty);
            }
        }

        /// <summary>Shows the tool's caption, image, enabled and visible state on the item.</summary>
        internal static void Apply(ToolStripItem item, ToolBase tool, UltraToolbar toolbar)
        {
            string caption = tool.DisplayCaption;
            Image image = tool.InstanceProps.AppearancesSmall.Image ?? tool.InstanceProps.AppearancesLarge.Image;
            if (toolbar != null && image != null && toolbar.Manager != null)
            {
                // Toolbar images are drawn at the manager's ImageSizeSmall, scaled here once.
                Size size = toolbar.Manager.ImageSizeSmall;
                if (!size.IsEmpty && image.Size != size)
                    image = new Bitmap(image, size);
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
            item.Text = caption;
            item.Image = image;
            item.Enabled = tool.SharedProps.Enabled;
            item.Available = tool.DisplayVisible;
            if (toolbar != null && !(item is ToolStripMenuItem))
            {
                if (image == null)
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                else if (toolbar.Settings.ToolDisplayStyle == ToolDisplayStyle.ImageAndText)
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                else
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.ToolTipText = caption == null ? null : caption.Replace("&", string.Empty);
            }
        }

        internal static ContextMenuStrip CreateContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Closed += delegate
            {
                PopupMenuTool shown = menu.Tag as PopupMenuTool;
                if (shown != null)
                    shown.RaiseAfterToolCloseup();
            };
            return menu;
        }

        /// <summary>Fills the context menu with the popup's tools and shows it at the mouse pointer.</summary>
        internal static void ShowContextMenu(UltraToolbarsManager manager, PopupMenuTool popup)
        {
            ContextMenuStrip menu;
            if (manager != null)
            {
                menu = manager.ContextMenu;
            }
            else
            {
                if (_looseContextMenu == null)
                    _looseContextMenu = CreateContextMenu();
                menu = _looseContextMenu;
            }
            if (manager != null)
                manager.RaiseBeforeToolDropdown(popup);
            ClearItems(manager, menu.Items);
            FillItems(manager, null, menu.Items, popup.Tools, true);
            menu.Tag = popup;
            menu.Show(Cursor.Position);
            popup.RaiseAfterToolDropdown();
        }
    }
}
