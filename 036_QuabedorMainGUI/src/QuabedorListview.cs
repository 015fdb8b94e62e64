/*
 * Shows the children of the object passed to SetCurrentSelection in one ListView: a device's
 * subsystems and lists, a group's devices and subgroups, or the entries of a list. Each entry gets
 * small and large icons, plus columns taken from the first child's item headers. The chosen object
 * is kept in _currentNode, and every rebuild goes through UpdateView, so callers set a selection
 * first and call UpdateView again after the data changes. Cut puts the selected node ids under a
 * private clipboard format, together with exported settings files. Paste and drag-drop read that
 * data back, either moving nodes into groups or feeding files to a device's import after a
 * confirmation. Double-click opens a subsystem's first tool or asks the host to navigate, and
 * Delete removes devices the user confirms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace Quabedor.MainGUI
{
	/// <summary>
	/// Summary description for QuabedorListview.
	/// </summary>
	public partial class QuabedorListview : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// Clipboard and drag format name for the node-id payload built by DataToClipboard. Paste and
    /// DragDrop check this format first and read FileDrop data only when it is absent.
    /// </summary>
    private const string DATAFORMAT = "PrintSetApp";
    private System.Windows.Forms.ListView listView1;

    /// <summary>
    /// Backing delegate for ViewChanged. Subscribers are combined and removed under a lock on this
    /// control, but the View setter reads the field without taking the lock.
    /// </summary>
    private EventHandler _viewChanged;
    public event EventHandler ViewChanged
    {
      add
      {
        lock (this)
        {
          _viewChanged = (EventHandler) Delegate.Combine(_viewChanged, value);
        }
      }
      remove
      {
        lock (this)
        {
          _viewChanged = (EventHandler) Delegate.Remove(_viewChanged, value);
        }
      }
    }

    /// <summary>
    /// Raised on double-click of a device, group or list entry, carrying that entry's tag so the
    /// host can make it the current selection.
    /// </summary>
    internal event MainForm.SelectionChangedHandler OnSelectionChanged;
    
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolManager = null;
    private Infragistics.Win.UltraWinToolbars.ToolClickEventHandler _toolClickEventDelegate;
    /// <summary>
    /// Holds the last view mode applied to listView1, so the View setter can skip redundant changes
    /// and events.
    /// </summary>
    private System.Windows.Forms.View _view;
    /// <summary>
    /// The device node, group node or list whose children are displayed. Only SetCurrentSelection
    /// assigns it, and it stays null until the first accepted selection.
    /// </summary>
    private object _currentNode = null;
    /// <summary>
    /// Client point read by the double-click handler to find the clicked item. The point (0,0) is
    /// treated as "no position recorded".
    /// </summary>
    private Point listviewMouseUpPos;
    private Rectangle _dragBoxFromMouseDown;
    private Point _screenOffset;
    private Point _listviewMousePosition;

    /// <summary>
    /// _view still holds its default, View.LargeIcon (enum value 0), when these lines run. The
    /// first assignment therefore replaces the designer's Details mode with LargeIcon, and the
    /// second is a no-op that raises no ViewChanged.
    /// </summary>
    public QuabedorListview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      // Icon sizes are fixed before any items exist. UpdateView only clears and refills these
      // lists and never resizes them.
      this.listView1.SmallImageList = new ImageList();
      this.listView1.SmallImageList.ImageSize = new Size(16,16);
      this.listView1.LargeImageList = new ImageList();
      this.listView1.LargeImageList.ImageSize = new Size(32,32);

      this.listView1.View = _view;
      this.View = _view;
		}
    
    public View View
    {
      get
      {
        return _view;
      }
      // ViewChanged fires only on a real change. Setting the current mode again neither touches
      // the ListView nor notifies subscribers.
      set
      {
        if (value != _view)
        {
          _view = value;
          this.listView1.View = _view;
          if (_viewChanged != null)
            _viewChanged(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Stored for the host; nothing in this class reads it.
    /// </summary>
    public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolManager
    {
      get { return _toolManager; }
      set { _toolManager = value; }
    }

    public Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClickEventDelegate
    {
      get { return _toolClickEventDelegate; }
      set { _toolClickEventDelegate = value; }
    }
    
    /// <summary>
    /// Only device nodes, group nodes and lists are accepted. Any other object, including null,
    /// leaves _currentNode and the displayed items unchanged.
    /// </summary>
    public void SetCurrentSelection(object selection)
    {
      if (selection is DeviceSystem.DeviceNode)
      {
        _currentNode = (DeviceSystem.DeviceNode) selection;
        UpdateView();
      }
      else if (selection is DeviceSystem.DeviceGroupNode)
      {
        _currentNode = (DeviceSystem.DeviceGroupNode) selection;
        UpdateView();
      }
      else if (selection is DeviceSystem.List)
      {
        _currentNode = selection;
        UpdateView();
      }
    }

    /// <summary>
    /// Rebuilds every item from _currentNode, using a separate branch for device, group and list
    /// selections. In each branch BeginUpdate and EndUpdate bracket the work, and the finally block
    /// always runs EndUpdate even when a child's data throws. The rethrow hands the exception to
    /// the caller with the list possibly half filled.
    /// </summary>
    internal void UpdateView()
    {
      if (_currentNode is DeviceSystem.DeviceNode)
      {
        DeviceSystem.DeviceNode deviceNode = (DeviceSystem.DeviceNode) _currentNode;
        // Icons, items and columns are all cleared before rebuilding, so headers come fresh from
        // the first subsystem, or the first list if the device has no subsystems.
        try
        {
          listView1.BeginUpdate();
          listView1.Items.Clear();
          listView1.SmallImageList.Images.Clear();
          listView1.LargeImageList.Images.Clear();
          listView1.Columns.Clear();
          foreach (Subsystem subsystem in deviceNode.Device.Subsystems)
          {
            Bitmap smallIcon = null, largeIcon = null;
            // Only the first child sets the columns. Later children whose ItemHeaders differ still
            // add one subitem per header, so their values fall under the first child's column
            // titles.
            if (listView1.Columns.Count == 0)
            {
              UpdateHeaders(subsystem.ItemHeaders);
            }
            ListViewItem newItem = new ListViewItem(subsystem.Text);
            // Subitems follow the Name column in ItemHeaders order. For example, headers [Status,
            // Port] produce subitems GetValue("Status") and GetValue("Port") after the text.
            for (int j = 0; j < subsystem.ItemHeaders.Count; j++)
            {
              newItem.SubItems.Add(subsystem.GetValue(subsystem.ItemHeaders[j]));
            }
            // Pure black (0,0,0) pixels become transparent. Any failure while reading or
            // converting an icon is swallowed, so the entry still appears, with the item's default
            // image index.
            try
            {
              smallIcon = subsystem.Icons[Shared.IconSize.Small].ToBitmap();
              smallIcon.MakeTransparent(Color.FromArgb(0,0,0));
              largeIcon = subsystem.Icons[Shared.IconSize.Large].ToBitmap();
              largeIcon.MakeTransparent(Color.FromArgb(0,0,0));
              // Both image lists are cleared together and receive one icon per entry, so the index
              // returned by the large list also addresses the entry's small icon. That is why the
              // second assignment is the one kept.
              newItem.ImageIndex = listView1.SmallImageList.Images.Add(smallIcon,Color.Transparent);
              newItem.ImageIndex = listView1.LargeImageList.Images.Add(largeIcon, Color.Transparent);
            }
            catch (Exception)
            {

            }
            newItem.Tag = subsystem;
            listView1.Items.Add(newItem);
          }
          // Lists follow subsystems in the same view. They set the columns only when the device
          // had no subsystems.
          foreach (DeviceSystem.IList list in deviceNode.Device.Lists)
          {
            Bitmap smallIcon = null, largeIcon = null;
            if (listView1.Columns.Count == 0)
            {
              UpdateHeaders(list.ItemHeaders);
            }
            ListViewItem newItem = new ListViewItem(list.Text);
            for (int j = 0; j < list.ItemHeaders.Count; j++)
            {
              newItem.SubItems.Add(list.GetValue(list.ItemHeaders[j]));
            }
            try
            {
              smallIcon = list.Icons[Shared.IconSize.Small].ToBitmap();
              smallIcon.MakeTransparent(Color.FromArgb(0,0,0));
              largeIcon = list.Icons[Shared.IconSize.Large].ToBitmap();
              largeIcon.MakeTransparent(Color.FromArgb(0,0,0));
              newItem.ImageIndex = listView1.SmallImageList.Images.Add(smallIcon,Color.Transparent);
              newItem.ImageIndex = listView1.LargeImageList.Images.Add(largeIcon, Color.Transparent);
            }
            catch (Exception)
            {

            }
            newItem.Tag = list;
            listView1.Items.Add(newItem);
          }
          // Covers a device with neither subsystems nor lists, leaving only the Name column so the
          // empty view still has a header.
          if (listView1.Columns.Count == 0)
          {
            UpdateHeaders();
          }
        }
        catch (Exception)
        {
          throw;
        }
        finally
        {
          listView1.EndUpdate();
        }
      }
      else if (_currentNode is DeviceSystem.DeviceGroupNode)
      {
        // Items, icons and columns are cleared, and a child's ItemHeaders are applied only when
        // no columns exist.
        DeviceSystem.DeviceGroupNode groupNode = (DeviceSystem.DeviceGroupNode)_currentNode;
        listView1.Items.Clear();
        listView1.SmallImageList.Images.Clear();
        listView1.LargeImageList.Images.Clear();
        listView1.Columns.Clear();

        try
        {
          listView1.BeginUpdate();
          // Group children show only their name and icons, with no subitems. A device child is
          // labelled by the node's Name, and a subgroup by its Group.Text.
          foreach (DeviceSystem.DeviceNodeBase nodeBase in groupNode.Nodes)
          {
            if (nodeBase is DeviceSystem.DeviceNode)
            {
              DeviceSystem.DeviceNode deviceNode = (DeviceSystem.DeviceNode)nodeBase;
              if (listView1.Columns.Count == 0)
              {
                UpdateHeaders(deviceNode.Device.ItemHeaders);
              }
              ListViewItem newItem = new ListViewItem(deviceNode.Name);
              try
              {
                Bitmap smallIcon = deviceNode.Device.Icons[Shared.IconSize.Small].ToBitmap();
                smallIcon.MakeTransparent(Color.FromArgb(0,0,0));
                Bitmap largeIcon = deviceNode.Device.Icons[Shared.IconSize.Large].ToBitmap();
                largeIcon.MakeTransparent(Color.FromArgb(0,0,0));
                newItem.ImageIndex = listView1.SmallImageList.Images.Add(smallIcon,Color.Transparent);
                newItem.ImageIndex = listView1.LargeImageList.Images.Add(largeIcon, Color.Transparent);
              }
              catch (Exception)
              {
                
              }
              newItem.Tag = deviceNode;
              listView1.Items.Add(newItem);
            }
            // A separate test rather than else-if, so a node of both types would be listed twice.
            // The tag is the node itself, which Remove, the edit commands and double-click compare
            // against.
            if (nodeBase is DeviceSystem.DeviceGroupNode)
            {
              DeviceSystem.DeviceGroupNode deviceNode = (DeviceSystem.DeviceGroupNode)nodeBase;
              if (listView1.Columns.Count == 0)
              {
                UpdateHeaders(deviceNode.Group.ItemHeaders);
              }
              ListViewItem newItem = new ListViewItem(deviceNode.Group.Text);
              try
              {
                Bitmap smallIcon = deviceNode.Group.Icons[Shared.IconSize.Small].ToBitmap();
                smallIcon.MakeTransparent(Color.FromArgb(0,0,0));
                Bitmap largeIcon = deviceNode.Group.Icons[Shared.IconSize.Large].ToBitmap();
                largeIcon.MakeTransparent(Color.FromArgb(0,0,0));
                newItem.ImageIndex = listView1.SmallImageList.Images.Add(smallIcon,Color.Transparent);
                newItem.ImageIndex = listView1.LargeImageList.Images.Add(largeIcon, Color.Transparent);
              }
              catch (Exception)
              {
                
              }
              newItem.Tag = deviceNode;
              listView1.Items.Add(newItem);
            }
          }
          if (listView1.Columns.Count == 0)
          {
            UpdateHeaders();
          }
        }
        catch (Exception)
        {
          throw;
        }
        finally
        {
          listView1.EndUpdate();
        }
      }
      else if (_currentNode is DeviceSystem.List)
      {
        // A list selection shows each entry of that list. It is built the same way as a device's
        // lists, with columns from the first entry's headers.
        try
        {
          listView1.BeginUpdate();

          listView1.Items.Clear();
          listView1.SmallImageList.Images.Clear();
          listView1.LargeImageList.Images.Clear();
          listView1.Columns.Clear();
          // The selected list is enumerated as IList entries, so every element must implement that
          // interface or the cast in foreach throws. The finally block still ends the update.
          foreach (DeviceSystem.IList list in ((DeviceSystem.List)_currentNode))
          {
            Bitmap smallIcon = null, largeIcon = null;
            if (listView1.Columns.Count == 0)
            {
              UpdateHeaders(list.ItemHeaders);
            }
            ListViewItem newItem = new ListViewItem(list.Text);
            for (int j = 0; j < list.ItemHeaders.Count; j++)
            {
              newItem.SubItems.Add(list.GetValue(list.ItemHeaders[j]));
            }
            try
            {
              smallIcon = list.Icons[Shared.IconSize.Small].ToBitmap();
              smallIcon.MakeTransparent(Color.FromArgb(0,0,0));
              largeIcon = list.Icons[Shared.IconSize.Large].ToBitmap();
              largeIcon.MakeTransparent(Color.FromArgb(0,0,0));
              newItem.ImageIndex = listView1.SmallImageList.Images.Add(smallIcon,Color.Transparent);
              newItem.ImageIndex = listView1.LargeImageList.Images.Add(largeIcon, Color.Transparent);
            }
            catch (Exception)
            {

            }
            newItem.Tag = list;
            listView1.Items.Add(newItem);
          }
          if (listView1.Columns.Count == 0)
          {
            UpdateHeaders();
          }
        }
        catch (Exception)
        {
          throw;
        }
        finally
        {
          listView1.EndUpdate();
        }
      }
      
    }

    /// <summary>
    /// Replaces all columns with a fixed 150-pixel Name column followed by one 150-pixel column per
    /// header, in order. For example, headers [Status, Port] give three columns: Name, Status,
    /// Port. Layout is suspended while columns change and resumed with a forced layout afterwards.
    /// </summary>
    private void UpdateHeaders(Shared.ItemHeaders headers)
    {
      try
      {
        listView1.SuspendLayout();
        listView1.Columns.Clear();
        //Name is always the first column
        ColumnHeader ch = new ColumnHeader();
        ch.Text = "Name";
        ch.Width = 150;
        listView1.Columns.Add(ch);
        foreach (string header in headers)
        {
          ch = new ColumnHeader();
          ch.Text = header;
          ch.Width = ch.Width = 150;
          listView1.Columns.Add(ch);
        }
      }
      catch
      {
        throw;
      }
      finally
      {
        listView1.ResumeLayout(true);
      }
    }
    
    /// <summary>
    /// Takes out the first item whose tag equals the given node, comparing with the tag's Equals.
    /// Nothing happens when no item matches. Only the displayed item is removed; the node itself is
    /// not touched.
    /// </summary>
    public void Remove(DeviceSystem.DeviceNodeBase node)
    {
      ListViewItem deviceItem = null;
      foreach (ListViewItem item in listView1.Items)
      {
        if (item.Tag.Equals(node))
        {
          deviceItem = item;
          break;
        }
      }
      if (deviceItem != null)
      {
        listView1.Items.Remove(deviceItem);
        deviceItem = null;
      }
    }

    /// <summary>
    /// Cut is allowed only when at least one item is selected and every selected item is either a
    /// device whose Device.CanExport() is true or a group that is not the root. A subsystem, list,
    /// root or non-exportable device anywhere in the selection disables it.
    /// </summary>
    internal bool CanMove()
    {
      if (listView1.SelectedItems.Count > 0)
      {
        foreach (ListViewItem item in listView1.SelectedItems)
        {
          if (item.Tag is DeviceSystem.DeviceNode)
          {
            DeviceSystem.DeviceNode deviceNode = (DeviceSystem.DeviceNode) item.Tag;
            if  (!deviceNode.Device.CanExport())
            {
              return false;
            }
            continue;
          }
          if (item.Tag is DeviceSystem.DeviceGroupNode && !(item.Tag is DeviceSystem.DeviceRootNode))
          {
            continue;
          }
          return false;
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Copy is always disabled, so the copy button built by AppendEditTools is never enabled.
    /// </summary>
    internal bool CanCopy()
    {
      return false;
    }

    /// <summary>
    /// With exactly one item selected, paste is allowed on a device, group or root item. Without a
    /// single selection, it is allowed only while a group is the current node.
    /// </summary>
    internal bool CanPaste()
    {
      ListViewItem item = null;
      if (listView1.SelectedItems.Count == 1)
      {
        item = listView1.SelectedItems[0];
      }
      else if (_currentNode is DeviceSystem.DeviceGroupNode)
      {
        return true;
      }
      else
      {
        return false;
      }
      if (item.Tag is DeviceSystem.DeviceNode)
      {
        return true;
      }
      else if (item.Tag is DeviceSystem.DeviceGroupNode ||
               item.Tag is DeviceSystem.DeviceRootNode)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Writes the selection in two formats at once. Under DATAFORMAT go the device and group node
    /// ids, keyed key0, key1 and so on in selection order. Under FileDrop go the paths returned by
    /// Export() for each exportable device. Paste and DragDrop read the keys back with the same
    /// names.
    /// </summary>
    internal bool DataToClipboard()
    {
      if (listView1.SelectedItems.Count == 0)
      {
        return false;
      }
      SelectionData seldata = new SelectionData();
      System.Collections.ArrayList exportfiles = new System.Collections.ArrayList();
      DeviceSystem.DeviceNodeBase node = null;
      int index = 0;
      foreach (ListViewItem item in listView1.SelectedItems)
      {
        node = item.Tag as DeviceSystem.DeviceNodeBase;
        // Subsystem and list items are skipped and get no key, so the index counts only recorded
        // nodes and the keys stay contiguous from key0.
        if (node != null && node is DeviceSystem.DeviceNode || node is DeviceSystem.DeviceGroupNode)
        {
          seldata.Add("key" + index.ToString(), node.Id);
          index++;

          if (node is DeviceSystem.DeviceNode)
          {
            DeviceSystem.DeviceNode n = (DeviceSystem.DeviceNode) node;
            if (n.Device.CanExport())
            {
              exportfiles.Add(n.Device.Export());
            }
          }
        }
      }
      // The clipboard is replaced on every call, even when no selected item qualified; the node
      // payload and the file array are then empty.
      IDataObject data = new DataObject();
      data.SetData(DATAFORMAT, seldata.GetObjectData());
      data.SetData(DataFormats.FileDrop, (string[])exportfiles.ToArray(typeof(string)));
      Clipboard.SetDataObject(data);
      return false;
    }
    
    /// <summary>
    /// Does nothing when no item is selected and no group is shown. The target is the selected item's node; the
    /// _currentNode fallback applies only when that item's tag is not a node. Node ids are
    /// preferred over files, so a clipboard written by DataToClipboard triggers moves, not a group
    /// import.
    /// </summary>
    internal void Paste()
    {
      if (listView1.SelectedItems.Count == 0 && !(_currentNode is DeviceSystem.DeviceGroupNode))
      {
        return;
      }
      SelectionData seldata = null;
      string[] files = null;
      IDataObject data = Clipboard.GetDataObject();
      if (data.GetDataPresent(DATAFORMAT))
      {
        seldata = new SelectionData((string)data.GetData(DATAFORMAT));
      }
      else
      {
        if (data.GetDataPresent(DataFormats.FileDrop))
        {
          files = (string[])data.GetData(DataFormats.FileDrop);
        }
      }      
      // The first selected item is the paste target even when several are selected.
      ListViewItem sitem = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0] : null;
      DeviceSystem.DeviceNodeBase citem = null;
      
      if (sitem != null && sitem.Tag is DeviceSystem.DeviceNodeBase)
      {
        citem = (DeviceSystem.DeviceNodeBase)sitem.Tag;
      }
      else if (_currentNode != null && _currentNode is DeviceSystem.DeviceGroupNode)
      {
        citem = (DeviceSystem.DeviceGroupNode)_currentNode;
      }
      if (citem != null)
      {
        //We're dealing with a replacement type event
        if (seldata != null)
        {
          // Looks up each stored key0..keyN-1 id in the application's device system. Processing
          // stops at the first entry equal to the target, which leaves later entries unmoved.
          for (int index = 0; index < seldata.Count; index++)
          {
            DeviceSystem.DeviceNodeBase data_node = Application.Instance.DeviceSystem.GetNodeByKey(seldata["key" + index.ToString()]);
            if (data_node == citem)
            {
              return; //Can't move the node onto itself
            }
            //Move node to citem
            if (citem is DeviceSystem.DeviceGroupNode && !(data_node is DeviceSystem.DeviceRootNode))
            {
              DeviceSystem.DeviceGroupNode targetNode = (DeviceSystem.DeviceGroupNode)citem;
              if (data_node.Id != targetNode.Id)
              {
                data_node.Relocate(targetNode.Nodes);
              }
            }
            else if (citem is DeviceSystem.DeviceNode && data_node is DeviceSystem.DeviceNode)
            {
              // Device onto device uses the exported files carried with the ids. If no FileDrop
              // data is present, an ApplicationException is thrown out of Paste.
              if (data.GetDataPresent(DataFormats.FileDrop))
              {
                files = (string[])data.GetData(DataFormats.FileDrop);
              }
              else
              {
                throw (new ApplicationException("No FileDrop data"));
              }
              //data_node contains the data object
              DeviceSystem.DeviceNode targetNode = (DeviceSystem.DeviceNode) citem;
              DeviceSystem.DeviceNode sourceNode = (DeviceSystem.DeviceNode) sitem.Tag;
              // The confirmation names the target first and the pasted device second. Only the
              // first file that the selected device can import is offered. Either answer ends the
              // loop, so at most one file is imported per pasted entry.
              foreach (string file in files)
              {
                if (sourceNode.Device.CanImport(file))
                {
                  if (MessageBox.Show(this, string.Format("Transfer settings from {1} to {0}?", ((DeviceSystem.DeviceNode)citem).Name, ((DeviceSystem.DeviceNode)data_node).Name), "Confirm transfer", MessageBoxButtons.YesNo) == DialogResult.Yes)
                  {
                    sourceNode.Device.Import(file);
                    break;
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            else if (citem is DeviceSystem.DeviceRootNode && !(data_node is DeviceSystem.DeviceRootNode))
            {
              DeviceSystem.DeviceRootNode targetNode = (DeviceSystem.DeviceRootNode)citem;
              if (data_node.Id != targetNode.Id)
              {
                data_node.Relocate(targetNode.Nodes);
              }
            }
          }
        }
        else if (files != null)
        {
          //We're doing a file import/open operation
          if (citem is DeviceSystem.DeviceRootNode)
          {
            DeviceSystem.DeviceRootNode targetNode = (DeviceSystem.DeviceRootNode)citem;
            Application.Instance.DeviceSystem.Import(files);
            return;
          }
          if (citem is DeviceSystem.DeviceGroupNode)
          {
            DeviceSystem.DeviceGroupNode targetNode = (DeviceSystem.DeviceGroupNode)citem;
            Application.Instance.DeviceSystem.Import(files);
            return;
          }
          if (citem is DeviceSystem.DeviceNode)
          {
            DeviceSystem.DeviceNode targetNode = (DeviceSystem.DeviceNode)citem;
            // For a device target, the first importable file is offered. Yes imports it and
            // returns, and No stops the loop, so at most one file is imported.
            foreach (string file in files)
            {
              if (targetNode.Device.CanImport(file))
              {
                if (MessageBox.Show(this, string.Format("Import settings from {0} to {1}?", file, targetNode.Name), "Confirm import", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                  targetNode.Device.Import(file);
                }
                else
                {
                  break;
                }
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Fallback header set: a single 150-pixel Name column, used when the selection has no children
    /// to take headers from.
    /// </summary>
    private void UpdateHeaders()
    {
      listView1.Columns.Clear();
      ColumnHeader ch = new ColumnHeader();
      ch.Text = "Name";
      ch.Width = 150;
      listView1.Columns.Add(ch);
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose; finalizer calls go
			// straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuabedorListview));
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.AccessibleDescription = ((string)(resources.GetObject("listView1.AccessibleDescription")));
			this.listView1.AccessibleName = ((string)(resources.GetObject("listView1.AccessibleName")));
			this.listView1.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView1.Alignment")));
			this.listView1.AllowDrop = true;
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView1.Anchor")));
			this.listView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView1.BackgroundImage")));
			this.listView1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView1.Dock")));
			this.listView1.Enabled = ((bool)(resources.GetObject("listView1.Enabled")));
			this.listView1.Font = ((System.Drawing.Font)(resources.GetObject("listView1.Font")));
			this.listView1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView1.ImeMode")));
			this.listView1.LabelWrap = ((bool)(resources.GetObject("listView1.LabelWrap")));
			this.listView1.Location = ((System.Drawing.Point)(resources.GetObject("listView1.Location")));
			this.listView1.Name = "listView1";
			this.listView1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView1.RightToLeft")));
			this.listView1.Size = ((System.Drawing.Size)(resources.GetObject("listView1.Size")));
			this.listView1.TabIndex = ((int)(resources.GetObject("listView1.TabIndex")));
			this.listView1.Text = resources.GetString("listView1.Text");
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.Visible = ((bool)(resources.GetObject("listView1.Visible")));
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
			this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
			this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
			this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
			this.listView1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.listView1_QueryContinueDrag);
			this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
			this.listView1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.listView1_GiveFeedback);
			// 
			// QuabedorListview
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.listView1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "QuabedorListview";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Resize += new System.EventHandler(this.QuabedorListview_Resize);
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Adds the Cut, Copy and Paste buttons to a popup the first time they are missing and
    /// refreshes their Enabled state on later calls. Calling it each time the menu opens keeps the
    /// buttons in step with the current selection. Cut starts a new group in the menu.
    /// </summary>
    private void AppendEditTools(ref Infragistics.Win.UltraWinToolbars.PopupMenuTool pop)
    {
      Infragistics.Win.UltraWinToolbars.ButtonTool bt = null;

      if (pop.Tools.Exists("btnCut") == false)
      {
        bt = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnCut");
        bt.InstanceProps.IsFirstInGroup = true;
        bt.SharedProps.Enabled = CanMove();
      }
      else
      {
        pop.Tools["btnCut"].SharedProps.Enabled = CanMove();
      }
      if (pop.Tools.Exists("btnCopy") == false)
      {
        bt = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnCopy");
        bt.SharedProps.Enabled = CanCopy();
      }
      else
      {
        pop.Tools["btnCopy"].SharedProps.Enabled = CanCopy();
      }
      if (pop.Tools.Exists("btnPaste") == false)
      {
        bt = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnPaste");
        bt.SharedProps.Enabled = CanPaste();
      }
      else
      {
        pop.Tools["btnPaste"].SharedProps.Enabled = CanPaste();
      }
    }
    
    /// <summary>
    /// Acts on the item under the last recorded mouse-up point rather than on the selection. A
    /// subsystem opens its first tool, whether device tool or application tool. A device, group or
    /// list entry is passed to OnSelectionChanged, when anyone subscribes, so the host can navigate
    /// into it. Any exception is reported in a message box, and layout is always resumed.
    /// </summary>
    private void listView1_DoubleClick(object sender, EventArgs e)
    {
      if (listviewMouseUpPos.X == 0 && listviewMouseUpPos.Y == 0)
      {
        return;
      }
      try
      {
        this.SuspendLayout();
        ListViewItem li = this.listView1.GetItemAt(listviewMouseUpPos.X,listviewMouseUpPos.Y);
        if (li != null)
        {
          if (li.Tag is Subsystem)
          {
            Subsystem sub = (Subsystem) li.Tag;
            // Subsystems without tools, and tools of other types, do nothing on double-click.
            if (sub.Tools.Count > 0)
            {
              Tool t = sub.Tools[0];
              if (t is DeviceTool)
              {
                DeviceTool deviceTool = (DeviceTool) t;
                deviceTool.ToolInvoke(this);
              }
              else if (t is ApplicationTool)
              {
                ApplicationTool appTool = (ApplicationTool) t;
                appTool.ToolInvoke(this);
              }
            }
          }
          else if (li.Tag is DeviceSystem.DeviceNode)
          {
            if (OnSelectionChanged != null)
            {
              OnSelectionChanged(this, new SelectionChangedEventArgs((DeviceSystem.DeviceNode)li.Tag));
            }
          }
          else if (li.Tag is DeviceSystem.DeviceGroupNode)
          {
            if (OnSelectionChanged != null)
            {
              OnSelectionChanged(this, new SelectionChangedEventArgs((DeviceSystem.DeviceGroupNode)li.Tag));
            }
          }
          else if (li.Tag is DeviceSystem.List)
          {
            if (OnSelectionChanged != null)
            {
              OnSelectionChanged(this, new SelectionChangedEventArgs(li.Tag));
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, "Error");
      }
      finally
      {
        this.ResumeLayout(true);
      }
    }

    /// <summary>
    /// Same decision logic as Paste, but the target is the item under the drop point, converted
    /// from screen to client coordinates. When no node item is there, the current group is the
    /// target. The drop is acted on only when the effect is Move or Copy, which listView1_DragOver
    /// sets to Move over groups or inside a group or root view.
    /// </summary>
    private void listView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
      SelectionData seldata = null;
      string[] files = null;
      if (e.Data.GetDataPresent(DATAFORMAT))
      {
        seldata = new SelectionData((string)e.Data.GetData(DATAFORMAT));
      }
      else
      {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
          files = (string[])e.Data.GetData(DataFormats.FileDrop);
        }
      }      
      Point targetPoint = listView1.PointToClient(new Point(e.X, e.Y));
      ListViewItem li = this.listView1.GetItemAt(targetPoint.X,targetPoint.Y);
      DeviceSystem.DeviceNodeBase targetNode = null;
      
      if (li != null && li.Tag is DeviceSystem.DeviceNodeBase)
      {
        targetNode = (DeviceSystem.DeviceNodeBase)li.Tag;
      }
      else if (_currentNode != null && _currentNode is DeviceSystem.DeviceGroupNode)
      {
        targetNode = (DeviceSystem.DeviceGroupNode)_currentNode;
      }
      if (targetNode != null && (e.Effect == DragDropEffects.Move ||
                                 e.Effect == DragDropEffects.Copy))
      {
        //We're dealing with a clipboard type event
        if (seldata != null)
        {
          for (int index = 0; index < seldata.Count; index++)
          {
            // Ids come back from the key0..keyN-1 entries written by DataToClipboard. Hitting the
            // drop target itself ends the whole drop.
            DeviceSystem.DeviceNodeBase data_node = Application.Instance.DeviceSystem.GetNodeByKey(seldata["key" + index.ToString()]);
            if (data_node == targetNode)
            {
              return; //Can't move the node onto itself
            }
            //Move node to targetNode
            if (targetNode is DeviceSystem.DeviceGroupNode && !(data_node is DeviceSystem.DeviceRootNode))
            {
              DeviceSystem.DeviceGroupNode target = (DeviceSystem.DeviceGroupNode)targetNode;
              if (data_node.Id != target.Id)
              {
                data_node.Relocate(target.Nodes);
              }
            }
            else if (targetNode is DeviceSystem.DeviceNode && data_node is DeviceSystem.DeviceNode)
            {
              // A device dropped on a device needs the exported files carried alongside the ids;
              // without them an ApplicationException escapes the drop handler.
              if (e.Data.GetDataPresent(DataFormats.FileDrop))
              {
                files = (string[])e.Data.GetData(DataFormats.FileDrop);
              }
              else
              {
                throw (new ApplicationException("No FileDrop data"));
              }
              //data_node contains the data object
              DeviceSystem.DeviceNode target = (DeviceSystem.DeviceNode) targetNode;
              DeviceSystem.DeviceNode source = (DeviceSystem.DeviceNode) li.Tag;
              // As in Paste, the device under the drop point imports the first file it accepts,
              // after a confirmation. Either answer ends the loop.
              foreach (string file in files)
              {
                if (source.Device.CanImport(file))
                {
                  if (MessageBox.Show(this, string.Format("Transfer settings from {1} to {0}?", ((DeviceSystem.DeviceNode)targetNode).Name, ((DeviceSystem.DeviceNode)data_node).Name), "Confirm transfer", MessageBoxButtons.YesNo) == DialogResult.Yes)
                  {
                    source.Device.Import(file);
                    break;
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            else if (targetNode is DeviceSystem.DeviceRootNode && !(data_node is DeviceSystem.DeviceRootNode))
            {
              DeviceSystem.DeviceRootNode target = (DeviceSystem.DeviceRootNode)targetNode;
              if (data_node.Id != target.Id)
              {
                data_node.Relocate(target.Nodes);
              }
            }
          }
        }
        else if (files != null)
        {
          //We're doing a file import/open operation
          if (targetNode is DeviceSystem.DeviceRootNode)
          {
            DeviceSystem.DeviceRootNode target = (DeviceSystem.DeviceRootNode)targetNode;
            Application.Instance.DeviceSystem.Import(files);
            return;
          }
          if (targetNode is DeviceSystem.DeviceGroupNode)
          {
            DeviceSystem.DeviceGroupNode target = (DeviceSystem.DeviceGroupNode)targetNode;
            Application.Instance.DeviceSystem.Import(files);
            return;
          }
          if (targetNode is DeviceSystem.DeviceNode)
          {
            DeviceSystem.DeviceNode target = (DeviceSystem.DeviceNode)targetNode;
            // Offers only the first file the target device can import. Yes imports it and returns,
            // No stops the loop.
            foreach (string file in files)
            {
              if (target.Device.CanImport(file))
              {
                if (MessageBox.Show(this, string.Format("Import settings from {0} to {1}?", file, target.Name), "Confirm import", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                  target.Device.Import(file);
                }
                else
                {
                  break;
                }
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Allows a move when the pointer is over a group item, or anywhere while the view shows a
    /// group or root. Everywhere else the effect is left unchanged.
    /// </summary>
    private void listView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
    {
      Point targetPoint = listView1.PointToClient(new Point(e.X, e.Y));
      ListViewItem li = this.listView1.GetItemAt(targetPoint.X,targetPoint.Y);
      if (li != null && li.Tag is DeviceSystem.DeviceGroupNode)
      {
        e.Effect = DragDropEffects.Move;
      }
      else if (_currentNode is DeviceSystem.DeviceGroupNode ||
               _currentNode is DeviceSystem.DeviceRootNode)
      {
        e.Effect = DragDropEffects.Move;
      }
    }
    
    private void listView1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
    {
    }

    private void listView1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
    {
    }
    
    /// <summary>
    /// Delete asks for confirmation once per selected device and removes each confirmed one through
    /// the application's device system. Groups, subsystems and lists in the selection are skipped.
    /// </summary>
    private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        if (listView1.SelectedItems.Count > 0)
        {
          foreach (ListViewItem li in listView1.SelectedItems)
          {
            if (li.Tag is DeviceSystem.DeviceNodeBase)
            {
              DeviceSystem.DeviceNodeBase node = (DeviceSystem.DeviceNodeBase)li.Tag;
              if (node is DeviceSystem.DeviceNode) 
              {
                if(MessageBox.Show(this, string.Format("Are you sure you want to delete {0}?", node.Name), "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                  Application.Instance.DeviceSystem.RemoveDevice((DeviceSystem.DeviceNode) node);
                }
              }
            }
          }
        }
      }
    }

    private void listView1_Resize(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Sizes the inner list to the control's own width and height on every resize. The list's
    /// position is the control's top-left client corner.
    /// </summary>
    private void QuabedorListview_Resize(object sender, System.EventArgs e)
    {
      try
      {
        listView1.BeginUpdate();
        listView1.Left = 0;
        listView1.Top = 0;
        listView1.Width = this.Width;
        listView1.Height = this.Height;
      }
      finally
      {
        listView1.EndUpdate();
      }
    }
	}
}
