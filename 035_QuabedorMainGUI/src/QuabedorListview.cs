/*
 * A user control that wraps a ListView to show the children of whatever is selected elsewhere: a
 * device's subsystems and lists, a group's devices and subgroups, or the items of a list.
 * SetCurrentSelection stores the selection in _currentNode and UpdateView rebuilds the rows,
 * columns and both image lists from it, with each row's Tag holding the model object it shows.
 * Mouse handlers build a right-click popup menu through the shared toolbars manager, start drags,
 * and raise OnSelectionChanged on right-click and double-click. Clipboard copy and paste and drag
 * and drop share one payload: node Ids under the DATAFORMAT key plus exported files under
 * FileDrop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.MainGUI
{	
	public class QuabedorListview : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Name of the custom data format holding the serialized node-key list, shared by the
		/// clipboard and drag-and-drop paths.
		/// </summary>
		private const string DATAFORMAT = "PrintSetApp";
		/// <summary>
		/// Raised by the View setter only when the value really changes.
		/// </summary>
		public event System.EventHandler ViewChanged;
		/// <summary>
		/// Raised with the clicked model object when a device, group or list row is right-clicked
		/// or double-clicked.
		/// </summary>
		internal event MainForm.SelectionChangedHandler OnSelectionChanged;
		internal System.Windows.Forms.ListView listView1;
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolManager;
		/// <summary>
		/// Client position of the last mouse release, read by the double-click handler to find the
		/// clicked row.
		/// </summary>
		private Point listviewMouseUpPos;
		private Infragistics.Win.UltraWinToolbars.ToolClickEventHandler _toolClickEventDelegate;
		/// <summary>
		/// Last selection accepted by SetCurrentSelection: a DeviceNode, DeviceGroupNode or List;
		/// UpdateView, CanPaste, Paste, DragOver and DragDrop read it.
		/// </summary>
		private object _currentNode;
		private View _view;
		/// <summary>
		/// Drag threshold box centred on the last press over a row; Rectangle.Empty means no drag
		/// may start.
		/// </summary>
		private Rectangle _dragBoxFromMouseDown;
		private Point _screenOffset;
		private Point _listviewMousePosition;
		/// <summary>
		/// True while a right-click is handled, so that selection changes raised during it do not
		/// rebuild the list.
		/// </summary>
		private bool _isRightButtonClicked = false;

		public QuabedorListview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Each item adds one small and one large image, so both lists are created here and
			// cleared together in UpdateView.
			this.listView1.SmallImageList = new ImageList();
			this.listView1.SmallImageList.ImageSize = new Size(16,16);
			this.listView1.LargeImageList = new ImageList();
			this.listView1.LargeImageList.ImageSize = new Size(32, 32);
			// This replaces the Details view set by InitializeComponent with _view's default,
			// LargeIcon; the second assignment matches the field, so ViewChanged is not raised.
			this.listView1.View = _view;
			this.View = _view;
		}

		public View View
		{
			get {return _view;}
			set
			{
				// Equal values are ignored, so assigning the current view neither touches the
				// ListView nor raises ViewChanged.
				if (value != _view)
				{
					_view = value;
					this.listView1.View = _view;
					if (ViewChanged != null)
						ViewChanged(this, new System.EventArgs());
				}
			}
		}

		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolManager
		{
			get {return this._toolManager;}
			set {this._toolManager = value;}
		}

		public Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClickEventDelegate
		{
			get {return this._toolClickEventDelegate;}
			set{this._toolClickEventDelegate = value;}
		}

		/// <summary>
		/// Updates the view with the supplied selection: DeviceNode, DeviceGroup or List
		/// </summary>
		/// <param name="selection"></param>
		public void SetCurrentSelection(object selection)
		{
			if (selection is Quabedor.DeviceSystem.DeviceNode ) 
			{
				// While a right-click is handled, a selection raised back from OnSelectionChanged
				// is dropped, so the list keeps showing the rows the menu was built for.
				if (_isRightButtonClicked)
					return;
				_currentNode = (Quabedor.DeviceSystem.DeviceNode)selection;
				UpdateView();
			}
			else if (selection is Quabedor.DeviceSystem.DeviceGroupNode)
			{
				if (_isRightButtonClicked)
					return;
				_currentNode = (Quabedor.DeviceSystem.DeviceGroupNode)selection;
				UpdateView();
			}
			else if (selection is Quabedor.DeviceSystem.List)
			{
				if (_isRightButtonClicked)
					return;
				// Selections of any other type are ignored and leave _currentNode and the rows
				// unchanged.
				_currentNode = selection;
				UpdateView();
			}
		}

		/// <summary>
		/// Refreshes the list view with the current _currentNode (DeviceNode, DeviceGroup or List)
		/// This will bind the lists, and subsystems of the device to listview
		/// </summary>
		internal void UpdateView()
		{
			// Each branch clears rows, images and columns, then lets the first child that supplies
			// headers set the columns; if no child does, a single Name column is added at the end.
			// For a device with subsystems A, B and list L, the columns come from A's headers and
			// the rows are A, B, L in that order.
			if (_currentNode is Quabedor.DeviceSystem.DeviceNode)
			{
				Quabedor.DeviceSystem.DeviceNode ndNode = (Quabedor.DeviceSystem.DeviceNode)_currentNode;
				try
				{
					this.listView1.BeginUpdate();
					this.listView1.Items.Clear();
					this.listView1.SmallImageList.Images.Clear();
					this.listView1.LargeImageList.Images.Clear();
					this.listView1.Columns.Clear();
					
					System.Drawing.Bitmap bmpSmall = null;
					System.Drawing.Bitmap bmpLarge = null;

					foreach (Quabedor.DeviceSystem.Subsystem system in ndNode.Device.Subsystems)
					{
						bmpSmall = null;
						bmpLarge = null;

						if (this.listView1.Columns.Count == 0)
							UpdateHeaders(system.ItemHeaders);
						
						System.Windows.Forms.ListViewItem li = new ListViewItem(system.Text);
						// Subitems follow this item's own headers, so an item with fewer headers
						// than the first one leaves its trailing columns blank.
						for(int i = 0; i< system.ItemHeaders.Count; i++)
							li.SubItems.Add(system.GetValue(system.ItemHeaders[i]));
						try
						{
							bmpSmall = system.Icons[Shared.IconSize.Small].ToBitmap();
							bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
							bmpLarge = system.Icons[Shared.IconSize.Large].ToBitmap();
							bmpLarge.MakeTransparent(Color.FromArgb(0,0,0));

							// Both image lists were cleared together and get one image per item in
							// the same order, so when both icons convert the index from the large
							// list equals the one from the small list and serves both views.
							li.ImageIndex = listView1.SmallImageList.Images.Add(bmpSmall, Color.Transparent);
							li.ImageIndex = listView1.LargeImageList.Images.Add(bmpLarge, Color.Transparent);
						}
						catch (Exception){}
						// Tag holds the model object; the menu, double-click, delete, move and
						// remove code all dispatch on its type.
						li.Tag = system;
						this.listView1.Items.Add(li);
					} 

					foreach (Quabedor.DeviceSystem.IList list in ndNode.Device.Lists)
					{
						bmpSmall = null;
						bmpLarge = null;
						
						if (this.listView1.Columns.Count == 0)
							UpdateHeaders(list.ItemHeaders);

						System.Windows.Forms.ListViewItem li = new ListViewItem(list.Text );
						for(int i = 0; i< list.ItemHeaders.Count; i++)
							li.SubItems.Add(list.GetValue(list.ItemHeaders[i]));
						try
						{
							bmpSmall = list.Icons[Shared.IconSize.Small].ToBitmap();
							bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
							bmpLarge = list.Icons[Shared.IconSize.Large].ToBitmap();
							bmpLarge.MakeTransparent(Color.FromArgb(0,0,0));

							li.ImageIndex = listView1.SmallImageList.Images.Add(bmpSmall, Color.Transparent);
							li.ImageIndex = listView1.LargeImageList.Images.Add(bmpLarge, Color.Transparent);
						}
						catch (Exception){}
						li.Tag = list;
						this.listView1.Items.Add(li);
					}

					// Reached when the device has no subsystems and no lists.
					if (this.listView1.Columns.Count == 0)
						UpdateHeaders();
				}
				catch (Exception) 
				{
					throw;
				}
				finally 
				{
					this.listView1.EndUpdate();
				}
				
			}
			else if (_currentNode is Quabedor.DeviceSystem.DeviceGroupNode)
			{
				// As in the other branches, columns are cleared here, so the Columns.Count checks
				// below apply the headers of the group's first child.
				Quabedor.DeviceSystem.DeviceGroupNode ndGroupNode = (Quabedor.DeviceSystem.DeviceGroupNode)_currentNode;
				// Rows for a group carry only the name and icon, with no subitems, even though the
				// first child's headers set the columns.
				this.listView1.Items.Clear();
				this.listView1.SmallImageList.Images.Clear();
				this.listView1.LargeImageList.Images.Clear();
				this.listView1.Columns.Clear();
				try
				{
					this.listView1.BeginUpdate();
					// Children that are neither a DeviceNode nor a DeviceGroupNode get no row.
					foreach (Quabedor.DeviceSystem.DeviceNodeBase node in ndGroupNode.Nodes)
					{
						if (node is Quabedor.DeviceSystem.DeviceNode)
						{
							Quabedor.DeviceSystem.DeviceNode ndnode = (Quabedor.DeviceSystem.DeviceNode)node;
							if (this.listView1.Columns.Count == 0)
							{
								UpdateHeaders(ndnode.Device.ItemHeaders);
							}
							System.Windows.Forms.ListViewItem li = new ListViewItem(ndnode.Name);
							try
							{
								Bitmap bmpSmall = ndnode.Device.Icons[Shared.IconSize.Small].ToBitmap();
								bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
								Bitmap bmpLarge = ndnode.Device.Icons[Shared.IconSize.Large].ToBitmap();
								bmpLarge.MakeTransparent(Color.FromArgb(0,0,0));

								li.ImageIndex = listView1.SmallImageList.Images.Add(bmpSmall, Color.Transparent);
								li.ImageIndex = listView1.LargeImageList.Images.Add(bmpLarge, Color.Transparent);
							}
							catch (Exception){}
							li.Tag = ndnode;
							this.listView1.Items.Add(li);
						}
						if (node is Quabedor.DeviceSystem.DeviceGroupNode)
						{
							Quabedor.DeviceSystem.DeviceGroupNode ndgroup = (Quabedor.DeviceSystem.DeviceGroupNode)node;
							if (this.listView1.Columns.Count == 0)
							{
								UpdateHeaders(ndgroup.Group.ItemHeaders);
							}
							System.Windows.Forms.ListViewItem li = new ListViewItem(ndgroup.Group.Text);
							try
							{
								Bitmap bmpSmall = ndgroup.Group.Icons[Shared.IconSize.Small].ToBitmap();
								bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
								Bitmap bmpLarge = ndgroup.Group.Icons[Shared.IconSize.Large].ToBitmap();
								bmpLarge.MakeTransparent(Color.FromArgb(0,0,0));

								li.ImageIndex = listView1.SmallImageList.Images.Add(bmpSmall, Color.Transparent);
								li.ImageIndex = listView1.LargeImageList.Images.Add(bmpLarge, Color.Transparent);
							}
							catch (Exception){}
							li.Tag = ndgroup;
							this.listView1.Items.Add(li);
						}
					}
					// Reached when the group has no children of either shown type.
					if (this.listView1.Columns.Count == 0)
						UpdateHeaders();
				}
				catch (Exception) 
				{
					throw;
				}
				finally 
				{
					this.listView1.EndUpdate();
				}
			}
				#region List
			else if (_currentNode is Quabedor.DeviceSystem.List)
			{
				try
				{
					this.listView1.BeginUpdate();
					this.listView1.Items.Clear();
					this.listView1.SmallImageList.Images.Clear();
					this.listView1.LargeImageList.Images.Clear();
					this.listView1.Columns.Clear();
					
					// The List is enumerated directly, each element being an IList shown as one
					// row with its header values.
					foreach (Quabedor.DeviceSystem.IList list in ((Quabedor.DeviceSystem.List)_currentNode))
					{
						if (this.listView1.Columns.Count == 0)
							UpdateHeaders(list.ItemHeaders);

						System.Windows.Forms.ListViewItem li = new ListViewItem(list.Text );
						for(int i = 0; i< list.ItemHeaders.Count; i++)
							li.SubItems.Add(list.GetValue(list.ItemHeaders[i]));
						try
						{
							Bitmap bmpSmall = list.Icons[Shared.IconSize.Small].ToBitmap();
							bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
							Bitmap bmpLarge = list.Icons[Shared.IconSize.Large].ToBitmap();
							bmpLarge.MakeTransparent(Color.FromArgb(0,0,0));

							li.ImageIndex = listView1.SmallImageList.Images.Add(bmpSmall, Color.Transparent);
							li.ImageIndex = listView1.LargeImageList.Images.Add(bmpLarge, Color.Transparent);
						}
						catch (Exception){}
						li.Tag = list;
						this.listView1.Items.Add(li);
					}

					if (this.listView1.Columns.Count == 0)
						UpdateHeaders();
				}
				catch (Exception) 
				{
					throw;
				}
				finally 
				{
					this.listView1.EndUpdate();
				}
			}
				#endregion
		}

		/// <summary>
		/// Refreshes the listview headers.
		/// </summary>
		/// <param name="headers"></param>
		private void UpdateHeaders(Quabedor.Shared.ItemHeaders headers)
		{
			// Columns are cleared first because this may be called after columns already exist;
			// layout stays suspended until every column is added.
			try
			{
				listView1.SuspendLayout();
				this.listView1.Columns.Clear();

				System.Windows.Forms.ColumnHeader ch = new ColumnHeader();
				ch.Text = "Name";
				// The leading Name column takes the width from the header set; every further
				// column uses its own header text and width. A set with two headers gives three
				// columns.
				ch.Width = headers.FirstHeaderWidth;
				this.listView1.Columns.Add(ch);

				for (int i=0; i<headers.Count; i++)
				{
					ch = new ColumnHeader();
					ch.Text = headers.Columns[i].Header;
					ch.Width = headers.Columns[i].Width;
					this.listView1.Columns.Add(ch);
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

		public void Remove(Quabedor.DeviceSystem.DeviceNodeBase node)
		{
			System.Windows.Forms.ListViewItem itemToRemove = null;
			// Rows are matched by Equals on the Tag, and only the first match is removed.
			foreach (System.Windows.Forms.ListViewItem item in listView1.Items)
			{
				if (item.Tag.Equals(node))
				{
					itemToRemove = item;
					break;
				}
			}
			if (itemToRemove != null)
			{
				this.listView1.Items.Remove(itemToRemove);
				itemToRemove = null;
			}
		}

		internal bool CanMove()
		{
			// True only when every selected row passes: a DeviceNode passes when its device can
			// export, a DeviceGroupNode passes unless it is a DeviceRootNode, and any other tag
			// fails. An empty selection gives false.
			if (listView1.SelectedItems.Count> 0)
			{
				foreach (System.Windows.Forms.ListViewItem item in listView1.SelectedItems)
				{
					if (item.Tag is Quabedor.DeviceSystem.DeviceNode)
					{
						Quabedor.DeviceSystem.DeviceNode node = (Quabedor.DeviceSystem.DeviceNode)item.Tag;
						if (!node.Device.CanExport())
							return false;
					}
					else if (!(item.Tag is Quabedor.DeviceSystem.DeviceGroupNode))
						return false;
					else if (item.Tag is Quabedor.DeviceSystem.DeviceRootNode)
						return false;
				}
				return true;
			}
			return false;
		}

		internal bool CanCopy()
		{
			return false;
		}

		internal bool CanPaste()
		{
			System.Windows.Forms.ListViewItem item = null;
			// With exactly one row selected, the answer depends on that row's tag; with none or
			// several, pasting is allowed only into a current group.
			if (listView1.SelectedItems.Count == 1)
				item = listView1.SelectedItems[0];
			else
			{
				if (_currentNode is Quabedor.DeviceSystem.DeviceGroupNode)
					return true;
				return false;
			}

			if (item.Tag is Quabedor.DeviceSystem.DeviceNode)
				return true;
			if (item.Tag is Quabedor.DeviceSystem.DeviceGroupNode)
				return true;
			if (item.Tag is Quabedor.DeviceSystem.DeviceRootNode)
				return true;
			
			return false;
		}

		/// <summary>
		/// Adds DeviceNode or DeviceGroup nodes to the IDataObject and copies to clipboard
		/// Adds any possible DeviceNode import files to clipboard
		/// </summary>
		/// <returns></returns>
		internal bool DataToClipboard()
		{
			// Nothing is placed on the clipboard when no row is selected.
			if (listView1.SelectedItems.Count == 0)
				return false;

			SelectionData selectionData = new SelectionData();
			ArrayList filesList = new ArrayList();
			Quabedor.DeviceSystem.DeviceNodeBase node = null;
			int count = 0;
			IDataObject data = new DataObject();

			foreach (System.Windows.Forms.ListViewItem list in listView1.SelectedItems)
			{
				node = list.Tag as Quabedor.DeviceSystem.DeviceNodeBase;

				// Only device and group nodes enter the payload; keys are numbered key0, key1, ...
				// over the accepted nodes only, so Paste and DragDrop can read them back in a
				// plain 0..Count-1 loop.
				if (node != null && (node is Quabedor.DeviceSystem.DeviceNode || node is Quabedor.DeviceSystem.DeviceGroupNode))
				{
					selectionData.Add("key" + count.ToString(), node.Id);
					count++;

					if (node is Quabedor.DeviceSystem.DeviceNode)
					{
						Quabedor.DeviceSystem.DeviceNode device = (Quabedor.DeviceSystem.DeviceNode)node;
						// Devices that can export also add the exported path to the file list,
						// which lets a paste onto another device take their settings.
						if (device.Device.CanExport())
						{
							filesList.Add(device.Device.Export());
						}
					}
				}
			}
			
			// Both formats are always set, the file list possibly empty, so a reader that checks
			// DATAFORMAT first sees the node keys.
			data.SetData(DATAFORMAT, selectionData.GetObjectData());
			data.SetData(DataFormats.FileDrop, filesList.ToArray(typeof(string)));

			Clipboard.SetDataObject(data);

			return false;
		}

		/// <summary>
		/// Paste either DeviceNode or import files into selectionListItem		
		/// </summary>
		internal void Paste()
		{
			// Without a selected row, pasting only proceeds into a current group.
			if (listView1.SelectedItems.Count == 0 && !(_currentNode is Quabedor.DeviceSystem.DeviceGroupNode))
				return;

			SelectionData selectionData = null;
			string[] files = null;
			IDataObject data = Clipboard.GetDataObject();
			// Node keys take priority; the file list is read here only when no node keys are
			// present.
			if (data.GetDataPresent(DATAFORMAT))
				selectionData = new SelectionData((string)data.GetData(DATAFORMAT));
			else if (data.GetDataPresent(DataFormats.FileDrop))
				files = (string[])data.GetData(DataFormats.FileDrop);

			// The target is the first selected row's node, or the current group when no row holds
			// a node.
			System.Windows.Forms.ListViewItem refNode = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0] : null;
			Quabedor.DeviceSystem.DeviceNodeBase nodeRef = null;
			if (refNode != null && refNode.Tag is Quabedor.DeviceSystem.DeviceNodeBase)
				nodeRef = (Quabedor.DeviceSystem.DeviceNodeBase)refNode.Tag;
			else if (_currentNode != null && _currentNode is Quabedor.DeviceSystem.DeviceGroupNode)
				nodeRef = (Quabedor.DeviceSystem.DeviceGroupNode)_currentNode;

			if (nodeRef != null)
			{
				if (selectionData != null)
				{
					for (int i = 0; i < selectionData.Count; i++)
					{
						Quabedor.DeviceSystem.DeviceNodeBase node = Application.Instance.DeviceSystem.GetNodeByKey(selectionData["key"+i.ToString()]);
						// Pasting a node onto itself ends the whole paste, including keys not yet
						// handled.
						if (node == nodeRef)
							return;
						else if ( nodeRef is Quabedor.DeviceSystem.DeviceGroupNode && !(node is Quabedor.DeviceSystem.DeviceRootNode))
						{
							Quabedor.DeviceSystem.DeviceGroupNode nodegroup = (Quabedor.DeviceSystem.DeviceGroupNode)nodeRef;
							// Moving a group into itself is skipped by comparing Ids; every other
							// non-root node is relocated into the group's children.
							if (node.Id != nodegroup.Id) // don't allow itself to be added
							{
								node.Relocate(nodegroup.Nodes);
								continue;
							}
						}
						else if (nodeRef is Quabedor.DeviceSystem.DeviceNode && node is Quabedor.DeviceSystem.DeviceNode)
						{
							// Device-to-device paste needs the exported files; lacking them
							// throws.
							if (data.GetDataPresent(DataFormats.FileDrop))
								files = (string[])data.GetData(DataFormats.FileDrop);
							else
								throw new System.ApplicationException("No FileDrop data");

							Quabedor.DeviceSystem.DeviceNode deviceDest = (Quabedor.DeviceSystem.DeviceNode)nodeRef;
							Quabedor.DeviceSystem.DeviceNode deviceSrc = (Quabedor.DeviceSystem.DeviceNode)refNode.Tag;
							foreach (string str in files)
							{
								// Only the first importable file is offered, and the loop ends
								// whether the user says yes or no.
								if (deviceSrc.Device.CanImport(str))
								{
									if (MessageBox.Show(this, String.Format("Transfer settings from {1} to {0}?", ((Quabedor.DeviceSystem.DeviceNode)nodeRef).Name, ((Quabedor.DeviceSystem.DeviceNode)node).Name), "Confirm transfer", MessageBoxButtons.YesNo) == DialogResult.Yes)
									{
										deviceSrc.Device.Import(str);        
										break;
									}
									break;
								}
							}
						}
						else if (nodeRef is Quabedor.DeviceSystem.DeviceRootNode && !(node is Quabedor.DeviceSystem.DeviceRootNode))
						{
							Quabedor.DeviceSystem.DeviceRootNode root = (Quabedor.DeviceSystem.DeviceRootNode)nodeRef;
							if (node.Id != root.Id) // don't allow itself to be added
							{
								node.Relocate(root.Nodes);
								continue;
							}
						}
					}
				}
				else if (files != null)
				{
					// Files pasted onto the root or onto a group are handed to the device system's
					// Import as a whole, whatever the target.
					if (nodeRef is Quabedor.DeviceSystem.DeviceRootNode)
					{
						Quabedor.DeviceSystem.DeviceRootNode root = (Quabedor.DeviceSystem.DeviceRootNode)nodeRef;
						Application.Instance.DeviceSystem.Import(files);
					}
					else if (nodeRef is Quabedor.DeviceSystem.DeviceGroupNode)
					{
						Quabedor.DeviceSystem.DeviceGroupNode nodegroup = (Quabedor.DeviceSystem.DeviceGroupNode)nodeRef;
						Application.Instance.DeviceSystem.Import(files);
					}
					else if (nodeRef is Quabedor.DeviceSystem.DeviceNode)
					{
						Quabedor.DeviceSystem.DeviceNode node = (Quabedor.DeviceSystem.DeviceNode)nodeRef;
						// As in the transfer case above, only the first file the device accepts is
						// offered for import.
						foreach (string str in files)
						{
							if (node.Device.CanImport(str))
							{
								if (MessageBox.Show(this,  String.Format("Import settings from {0} to {1}?", str, ((Quabedor.DeviceSystem.DeviceNodeBase)node).Name), "Confirm import", MessageBoxButtons.YesNo)== DialogResult.Yes)
								{
									node.Device.Import(str);        
									break;
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Refreshes list view headers with a single name column.
		/// </summary>
		private void UpdateHeaders()
		{
			// Fallback when no child supplied headers: one Name column 150 pixels wide.
			this.listView1.Columns.Clear();

			System.Windows.Forms.ColumnHeader ch = new ColumnHeader();
			ch.Text = "Name";
			ch.Width = 150;
			this.listView1.Columns.Add(ch);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed here, and only on an explicit Dispose.
			if (disposing)
			{
				if (components != null)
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
			this.listView1.AccessibleDescription = resources.GetString("listView1.AccessibleDescription");
			this.listView1.AccessibleName = resources.GetString("listView1.AccessibleName");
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
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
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
		/// Gets the last point the mouse was up in the listview.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Layout stays suspended while the popup is rebuilt and is resumed before the popup
			// shows.
			this.SuspendLayout();
			// Stored for listView1_DoubleClick, which looks up the row under this point.
			listviewMouseUpPos = new Point(e.X, e.Y);
			Infragistics.Win.UltraWinToolbars.PopupMenuTool pop = null;
			Quabedor.DeviceSystem.ToolCollection toolCol = null;
			// Clearing the drag box on release stops a later move without a new press from
			// starting a drag.
			_dragBoxFromMouseDown = Rectangle.Empty;
			if (e.Button == MouseButtons.Right)
			{
				// Set before OnSelectionChanged is raised below, so SetCurrentSelection ignores
				// the selection this click raises.
				_isRightButtonClicked = true;
				System.Windows.Forms.ListViewItem clickedItem = this.listView1.GetItemAt(e.X, e.Y);
				bool removeExtraTools = false;
				if (clickedItem != null)
				{
					Quabedor.DeviceSystem.Subsystem subsys = null;
					Quabedor.DeviceSystem.DeviceNode devNode = null;
					Quabedor.DeviceSystem.ListItem listItem = null;
					Quabedor.DeviceSystem.List devlist = null;
					Quabedor.DeviceSystem.DeviceGroupNode devgrpNode = null;
					// The tag type picks the tool set shown in the popup; subsystems and list
					// items do not raise a selection change.
					if (clickedItem.Tag is Quabedor.DeviceSystem.Subsystem)
					{
						subsys = (Quabedor.DeviceSystem.Subsystem)clickedItem.Tag;
						toolCol = subsys.Tools;
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.DeviceGroupNode)
					{
						devgrpNode = (Quabedor.DeviceSystem.DeviceGroupNode) clickedItem.Tag;
						toolCol = devgrpNode.Tools;
						
						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs((Quabedor.DeviceSystem.DeviceGroupNode)clickedItem.Tag));
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.DeviceNode)
					{
						devNode = (Quabedor.DeviceSystem.DeviceNode) clickedItem.Tag;
						toolCol = devNode.Tools;
						
						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs((Quabedor.DeviceSystem.DeviceNode)clickedItem.Tag));
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.List)
					{
						devlist = (Quabedor.DeviceSystem.List) clickedItem.Tag;
						toolCol = devlist.Tools;

						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs(clickedItem.Tag));
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.ListItem)
					{
						listItem = (Quabedor.DeviceSystem.ListItem)clickedItem.Tag;
                        toolCol = listItem.Tools;
						// With several rows selected, a list item whose tools include StoreFontSet
						// gets a popup showing only that tool.
						if (listView1.SelectedItems.Count > 1)
						{
							foreach (Quabedor.DeviceSystem.Tool tool in listItem.Tools)
							{
								if (tool.Name.Equals("StoreFontSet"))
								{
									removeExtraTools = true;
									break;
								}
							}
						}
					}
					else
						return;
				}


				// A click on empty space leaves toolCol null, so the popup then holds only Cut,
				// Copy and Paste.
				_isRightButtonClicked = false;

				pop = null;
				Infragistics.Win.UltraWinToolbars.ButtonTool but = null;
				// One popup keyed popup_menu is created on first use and emptied on each later
				// right-click.
				if (!this._toolManager.Tools.Exists("popup_menu"))
				{
					
					pop = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup_menu");
					_toolManager.Tools.Add(pop);
				}
				else
				{
					pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)_toolManager.Tools["popup_menu"];
					pop.Tools.Clear();
				}
				if (toolCol != null)
				{
					// Item tools are shown only for a single selected row, or for the StoreFontSet
					// case where the other tools are filtered out.
					if (this.listView1.SelectedItems.Count == 1 || removeExtraTools)
					{
						foreach (Quabedor.DeviceSystem.Tool tool in toolCol)
						{
							if (removeExtraTools && !tool.Name.Equals("StoreFontSet"))
								continue;
							else
							{
								// A button is registered with the manager once per tool Id, and
								// the click delegate is attached only then, so setting
								// ToolClickEventDelegate later does not reach tools already
								// registered.
								if (!this._toolManager.Tools.Exists(tool.Id))
								{
									but = new Infragistics.Win.UltraWinToolbars.ButtonTool(tool.Id);
									but.ToolClick += this._toolClickEventDelegate;
									this._toolManager.Tools.Add(but);
								}
								but = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool(tool.Id);
								try
								{
									// Only device and firmware-wizard tools get an icon, and a
									// failing icon is ignored so the menu entry still appears.
									if (tool is Quabedor.DeviceSystem.DeviceTool || tool is Quabedor.DeviceSystem.FirmwareWizardTool)
									{
										Bitmap bmpSmall = tool.Icons[Shared.IconSize.Small].ToBitmap();
										bmpSmall.MakeTransparent(Color.FromArgb(0,0,0));
										but.InstanceProps.AppearancesSmall.Appearance.Image = bmpSmall;
									}
								}
								catch{}

								but.InstanceProps.Caption = tool.Text;
								// Tag gives the click handler the tool object behind the button.
								but.InstanceProps.Tag = tool;
							}
						}
					}
				}
				
				AppendEditTools(ref pop);
				this.ResumeLayout(true);
				// Shown only when it holds at least one tool.
				if (pop.Tools.Count > 0)
					pop.ShowPopup();

			}
			else
				this.ResumeLayout(true);
		}

		/// <summary>
		/// Cut, Copy and Paste are added by key, and their enabled state is worked out again on
		/// every right-click from the current selection.
		/// </summary>
		private void AppendEditTools(ref Infragistics.Win.UltraWinToolbars.PopupMenuTool pop)
		{
			Infragistics.Win.UltraWinToolbars.ButtonTool but = null;
			if (!pop.Tools.Exists("btnCut"))
			{
				but = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnCut");
				// Marks the start of the edit group, so it is set apart from the item tools above.
				but.InstanceProps.IsFirstInGroup = true;
				but.SharedProps.Enabled = CanMove();
			}
			else
				pop.Tools["btnCut"].SharedProps.Enabled = CanMove();
			
			if (!pop.Tools.Exists("btnCopy"))
			{
				but = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnCopy");
				but.SharedProps.Enabled = CanCopy();
			}
			else
				pop.Tools["btnCopy"].SharedProps.Enabled = CanCopy();
			
			if (!pop.Tools.Exists("btnPaste"))
			{
				but = (Infragistics.Win.UltraWinToolbars.ButtonTool) pop.Tools.AddTool("btnPaste");
				but.SharedProps.Enabled = CanPaste();
			}
			else
				pop.Tools["btnPaste"].SharedProps.Enabled = CanPaste();

		}

		private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_listviewMousePosition = new Point(e.X, e.Y);

			SelectionData selectionData = null;
			ArrayList filesList = new ArrayList();
			Quabedor.DeviceSystem.DeviceNodeBase node = null;
			IDataObject data = new DataObject();

			// A drag starts only while the left button is held, after a press over a row, and once
			// the pointer leaves the threshold box.
			if (((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left) && (this._dragBoxFromMouseDown != Rectangle.Empty) &&
				!_dragBoxFromMouseDown.Contains(e.X, e.Y)) 
			{
				if (listView1.SelectedItems.Count == 0)
					return;

				selectionData = new SelectionData();
				int count = 0;

				foreach (System.Windows.Forms.ListViewItem list in listView1.SelectedItems)
				{
					node = list.Tag as Quabedor.DeviceSystem.DeviceNodeBase;

					// Builds the same payload as DataToClipboard: keys for device and group nodes,
					// plus export files from devices that can export.
					if (node != null && (node is Quabedor.DeviceSystem.DeviceNode || node is Quabedor.DeviceSystem.DeviceGroupNode))
					{
						selectionData.Add("key" + count.ToString(), node.Id);
						count++;

						if (node is Quabedor.DeviceSystem.DeviceNode)
						{
							Quabedor.DeviceSystem.DeviceNode device = (Quabedor.DeviceSystem.DeviceNode)node;
							if (device.Device.CanExport())
							{
								filesList.Add(device.Device.Export());
							}
						}
					}
				}
			
				data.SetData(DATAFORMAT, selectionData.GetObjectData());
				data.SetData(DataFormats.FileDrop, filesList.ToArray(typeof(string)));

				_screenOffset = SystemInformation.WorkingArea.Location;
				try
				{
					// Move is offered only when node keys were collected; otherwise the drag runs
					// with no allowed effect.
					if (selectionData.Count > 0)
						listView1.DoDragDrop(data, DragDropEffects.Move);
					else
						listView1.DoDragDrop(data, DragDropEffects.None);
				}
				catch (Exception)
				{

				}
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// A release position of (0,0) counts as no release recorded, so a double-click at that
			// exact point is ignored.
			if ((listviewMouseUpPos.X == 0) && (listviewMouseUpPos.Y == 0))
				return;

			// Cleared so that the selection raised below reaches SetCurrentSelection.
			_isRightButtonClicked = false;
		
			try
			{
				this.SuspendLayout();
				System.Windows.Forms.ListViewItem clickedItem = this.listView1.GetItemAt(listviewMouseUpPos.X, listviewMouseUpPos.Y);
				if (clickedItem != null)
				{
					if (clickedItem.Tag is Quabedor.DeviceSystem.Subsystem)
					{
						Quabedor.DeviceSystem.Subsystem subsys = (Quabedor.DeviceSystem.Subsystem)clickedItem.Tag;
						// Double-clicking a subsystem runs its first tool, but only when that tool
						// is a DeviceTool or an ApplicationTool.
						if (subsys.Tools.Count > 0)
						{
							Quabedor.DeviceSystem.Tool tool = subsys.Tools[0];
							if (tool is Quabedor.DeviceSystem.DeviceTool)
							{
								Quabedor.DeviceSystem.DeviceTool deviceTool = (Quabedor.DeviceSystem.DeviceTool) tool;
								deviceTool.ToolInvoke(this);
							}
							else if (tool is Quabedor.DeviceSystem.ApplicationTool)
							{
								Quabedor.DeviceSystem.ApplicationTool appTool = (Quabedor.DeviceSystem.ApplicationTool)tool;
								appTool.ToolInvoke(this);
							}
								
						}
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.DeviceNode)
					{
						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs((Quabedor.DeviceSystem.DeviceNode)clickedItem.Tag));
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.DeviceGroupNode)
					{
						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs((Quabedor.DeviceSystem.DeviceGroupNode)clickedItem.Tag));
					}
					else if (clickedItem.Tag is Quabedor.DeviceSystem.List)
					{
						if (this.OnSelectionChanged != null)
							this.OnSelectionChanged(this, new SelectionChangedEventArgs(clickedItem.Tag));
					}
					else
						return;
				}
			}
			catch 
			{
				// do nothing
				return;
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}

		private void listView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A press on empty space clears the drag box, so no drag follows.
			System.Windows.Forms.ListViewItem listViewSelectedItem = this.listView1.GetItemAt(e.X, e.Y);
			if (listViewSelectedItem != null)
			{
				// Compute the drag rectangle using the size information defined in the SystemInformation object
				Size dragSize = SystemInformation.DragSize;

				// The box is centred on the press; with a 4 by 4 drag size, a press at (100,50)
				// gives a box from (98,48) of size 4 by 4.
				_dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), 
					e.Y - (dragSize.Height / 2)), dragSize);
			}
			else
				_dragBoxFromMouseDown = Rectangle.Empty;
		}
		
		private void listView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			SelectionData selectionData = null;
			string[] files = null;
			// As in Paste, node keys take priority over dropped files.
			if (e.Data.GetDataPresent(DATAFORMAT))
				selectionData = new SelectionData((string)e.Data.GetData(DATAFORMAT));
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
				files = (string[])e.Data.GetData(DataFormats.FileDrop);
			
			// Drag event coordinates are in screen space and must be turned into client space
			// before the row lookup.
			Point clientPoint = listView1.PointToClient(new Point(e.X, e.Y));
			System.Windows.Forms.ListViewItem refNode = this.listView1.GetItemAt(clientPoint.X, clientPoint.Y);
			Quabedor.DeviceSystem.DeviceNodeBase nodeRef = null;
			if (refNode != null && refNode.Tag is Quabedor.DeviceSystem.DeviceNodeBase)
				nodeRef = (Quabedor.DeviceSystem.DeviceNodeBase) refNode.Tag;
			else if (_currentNode != null && _currentNode is Quabedor.DeviceSystem.DeviceGroupNode)
				nodeRef = (Quabedor.DeviceSystem.DeviceGroupNode) _currentNode;

			// The drop is handled only when a target was found and the effect is Copy or Move;
			// DragOver sets Move.
			if ((nodeRef != null) && (e.Effect == DragDropEffects.Copy ||
				e.Effect == DragDropEffects.Move))
			{
				if (selectionData != null)
				{
					for (int i = 0; i < selectionData.Count; i++)
					{
						Quabedor.DeviceSystem.DeviceNodeBase node = Application.Instance.DeviceSystem.GetNodeByKey(selectionData["key"+i.ToString()]);
						// The steps below follow the same rules as Paste, with the row under the
						// drop point as target instead of the selected row.
						if (node == nodeRef)
							return;
						else if (nodeRef is Quabedor.DeviceSystem.DeviceGroupNode && !(node is Quabedor.DeviceSystem.DeviceRootNode))
						{
							Quabedor.DeviceSystem.DeviceGroupNode nodegroup = (Quabedor.DeviceSystem.DeviceGroupNode)nodeRef;
							if (node.Id != nodegroup.Id) // don't allow itself to be added
							{
								node.Relocate(nodegroup.Nodes);
								continue;
							}
						}
						else if (nodeRef is Quabedor.DeviceSystem.DeviceNode && node is Quabedor.DeviceSystem.DeviceNode)
						{
							if (e.Data.GetDataPresent(DataFormats.FileDrop))
								files = (string[])e.Data.GetData(DataFormats.FileDrop);
							else
								throw new System.ApplicationException("No FileDrop data");

							Quabedor.DeviceSystem.DeviceNode deviceDest = (Quabedor.DeviceSystem.DeviceNode)nodeRef;
							Quabedor.DeviceSystem.DeviceNode deviceSrc = (Quabedor.DeviceSystem.DeviceNode)refNode.Tag;
							foreach (string str in files)
							{
								if (deviceSrc.Device.CanImport(str))
								{
									if (MessageBox.Show(this, String.Format("Transfer settings from {1} to {0}?", ((Quabedor.DeviceSystem.DeviceNode)nodeRef).Name, ((Quabedor.DeviceSystem.DeviceNode)node).Name), "Confirm transfer", MessageBoxButtons.YesNo) == DialogResult.Yes)
									{
										deviceSrc.Device.Import(str);        
										break;
									}
									break;
								}
							}
						}						
						else if (nodeRef is Quabedor.DeviceSystem.DeviceRootNode && !(node is Quabedor.DeviceSystem.DeviceRootNode))
						{
							Quabedor.DeviceSystem.DeviceRootNode root = (Quabedor.DeviceSystem.DeviceRootNode)nodeRef;
							if (node.Id != root.Id) // don't allow itself to be added
							{
								node.Relocate(root.Nodes);
								continue;
							}
						}
					}
				}
				else if (files != null)
				{
					if (nodeRef is Quabedor.DeviceSystem.DeviceRootNode)
					{
						Quabedor.DeviceSystem.DeviceRootNode root = (Quabedor.DeviceSystem.DeviceRootNode)nodeRef;
						Application.Instance.DeviceSystem.Import(files);
					}
					else if (nodeRef is Quabedor.DeviceSystem.DeviceGroupNode)
					{
						Quabedor.DeviceSystem.DeviceGroupNode nodegroup = (Quabedor.DeviceSystem.DeviceGroupNode)nodeRef;
						Application.Instance.DeviceSystem.Import(files);
					}
					else if (nodeRef is Quabedor.DeviceSystem.DeviceNode)
					{
						Quabedor.DeviceSystem.DeviceNode node = (Quabedor.DeviceSystem.DeviceNode)nodeRef;
						foreach (string str in files)
						{
							if (node.Device.CanImport(str))
							{
								if (MessageBox.Show(this,  String.Format("Import settings from {0} to {1}?", str, ((Quabedor.DeviceSystem.DeviceNodeBase)node).Name), "Confirm import", MessageBoxButtons.YesNo)== DialogResult.Yes)
								{
									node.Device.Import(str);        
									break;
								}
								break;
							}
						}
					}
				}
			}
		}
 
		private void listView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			Point clientPoint = listView1.PointToClient(new Point(e.X, e.Y));
			System.Windows.Forms.ListViewItem refNode = this.listView1.GetItemAt(clientPoint.X, clientPoint.Y);
			
			// Move is allowed over a group row, or anywhere while the current node is a group or
			// root; elsewhere the effect is left unchanged.
			if (refNode != null && refNode.Tag is Quabedor.DeviceSystem.DeviceGroupNode)
			{
				e.Effect = DragDropEffects.Move;
			}
			else if (_currentNode is Quabedor.DeviceSystem.DeviceGroupNode || _currentNode is Quabedor.DeviceSystem.DeviceRootNode)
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

		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete removes only device rows, each after its own confirmation; group and other
			// rows are passed over.
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				if (listView1.SelectedItems.Count > 0)
				{
					foreach (System.Windows.Forms.ListViewItem li in listView1.SelectedItems)
					{
						if (li.Tag is Quabedor.DeviceSystem.DeviceNodeBase)
						{
							Quabedor.DeviceSystem.DeviceNodeBase node = (Quabedor.DeviceSystem.DeviceNodeBase) li.Tag;
							if (node is Quabedor.DeviceSystem.DeviceNode)
							{
								if (MessageBox.Show(this, String.Format("Are you sure you want to delete {0}?", ((Quabedor.DeviceSystem.DeviceNodeBase)node).Name), "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
								{
									Application.Instance.DeviceSystem.RemoveDevice((Quabedor.DeviceSystem.DeviceNode)node);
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

		private void QuabedorListview_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the inner ListView filling the whole control whenever the control is
				// resized.
				this.listView1.BeginUpdate();
				this.listView1.Left = 0;
				this.listView1.Top = 0;
				this.listView1.Width = this.Width;
				this.listView1.Height = this.Height;
			}
			finally
			{
				this.listView1.EndUpdate();
			}
			
		}
		
	}
}
