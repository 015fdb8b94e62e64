/*
 * Shows the device hierarchy in an Infragistics UltraTree: a root node, then group and device
 * nodes added through Add, with each device's lists filled in only when the device is selected,
 * expanded or refreshed. Each group, device and root tree node is keyed by the Id of the
 * device-system object kept in its Tag, and list nodes are keyed by the owning node's key plus the
 * list Id, so GetNodeByKey links the two models. Selection changes update _currentDevice and raise
 * OnSelectionChanged. Right-clicks rebuild popup menus in the shared ToolManager and wire them to
 * ToolClickEventDelegate, so both properties must be set first. Cut, paste and drag-drop carry the
 * selected node's key in a private data format, plus an exported file for devices, and hand it to
 * MoveNode or to an import.
 */
using System.Text;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

using Quabedor.DeviceSystem;

using DS = Quabedor.DeviceSystem;
using Quabedor.Shared;
using List = Quabedor.DeviceSystem.List;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace Quabedor.MainGUI
{
	/// <summary>
	/// Tree view of the device groups, devices and their lists.
	/// </summary>
	public class QuabedorTree : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised with the Tag of the newly selected tree node (a device-system node or a list)
		/// from UpdateSelection, Remove and Refresh.
		/// </summary>
		internal event MainForm.SelectionChangedHandler OnSelectionChanged;
		/// <summary>
		/// Raised only from UpdateSelection, when a list node that belongs to a different device
		/// than _currentDevice is selected.
		/// </summary>
		internal event MainForm.CurrentDeviceChangedHandler OnCurrentDeviceChanged;

		/// <summary>
		/// BooleanSwitch reads its on/off value from the application configuration under the name
		/// "MainGUISwitch".
		/// </summary>
		private static System.Diagnostics.BooleanSwitch mainGUISwitch = new System.Diagnostics.BooleanSwitch("MainGUISwitch", "Enabled/disables debug message in MainGUI");

		Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		/// <summary>
		/// Owns toolTip1, which is created with this container, and is disposed in Dispose.
		/// </summary>
		System.ComponentModel.Container components = new System.ComponentModel.Container();

		Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _toolManager;
		Infragistics.Win.UltraWinToolbars.ToolClickEventHandler _toolClickEventDelegate;
		/// <summary>
		/// Device whose node, or one of whose list nodes, is selected; null while a group or the
		/// root is selected. SetCurrentSelection needs it set before it can locate a list node.
		/// </summary>
		DeviceNode _currentDevice;

		/// <summary>
		/// Last mouse position in tree client coordinates, stored by MouseMove and read by
		/// MouseEnterElement to find the node under the cursor.
		/// </summary>
		System.Drawing.Point treeviewMousePos;
		/// <summary>
		/// Box of the system drag size centred on the mouse-down point; a drag starts only when the
		/// mouse leaves it with the left button held. Empty means no drag is pending. Example: with
		/// a 4x4 drag size and a press at (100,50), the box spans (98,48) to (102,52).
		/// </summary>
		Rectangle _dragBoxFromMouseDown = Rectangle.Empty;
		Point _screenOffset;		

	
		/// <summary>
		/// Shows the hovered device's Description, and is cleared over other nodes and while a
		/// popup menu is open.
		/// </summary>
		System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Clipboard and drag format whose payload is serialized SelectionData holding node keys;
		/// when it is present, a paste or drop is an internal move rather than a file import.
		/// </summary>
		private const string DATAFORMAT = "PrintSetApp";

		public QuabedorTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// In milliseconds; ToolTip derives its initial, reshow and auto-pop delays from this
			// single value.
			toolTip1.AutomaticDelay = 1000;
		}

		/// <summary>
		/// Gets or sets the tool manager for the Applications main toolbar
		/// </summary>
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolManager
		{
			// ultraTree1_MouseUp adds and removes popup and button tools in this manager, so it
			// must be assigned before the first right-click.
			get
			{
				return _toolManager;
			}
			set
			{
				_toolManager = value;
			}
		}
		/// <summary>
		/// Gets or sets the event that is fired when a ToolManager tool is invoked
		/// </summary>
		public Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClickEventDelegate
		{
			// Attached to ToolClick of the menu buttons that MouseUp creates; each button's
			// instance Tag carries the Tool or device node for the handler to act on.
			get
			{
				return _toolClickEventDelegate;
			}
			set
			{
				_toolClickEventDelegate = value;
			}
		}
		#region Tree Modification methods
		/// <summary>
		/// Compares the item values to determine the sorting order
		/// </summary>
		/// <param name="node1"></param>
		/// <param name="node2"></param>
		/// <returns>-1, Zero, or 1</returns>
		int Compare(string node1, string node2)
		{
			// Ordinal comparison ignores culture and compares char codes, so "B" (66) sorts before
			// "a" (97).
			return string.Compare(node1, node2, StringComparison.Ordinal);
		}

		/// <summary>
		/// Adds a node to the tree
		/// </summary>
		/// <param name="node"></param>
		/// <param name="selectAfter"></param>
		/// <param name="editAfter"></param>
		void Add(DS.DeviceNodeBase node, bool selectAfter, bool editAfter)
		{
			try
			{
				// Painting is suspended while nodes are added; the finally always calls EndUpdate,
				// also on the early return for a group with blank text.
				ultraTree1.BeginUpdate();
				// Subscribes to rename requests for every node passed in, whatever its type;
				// Remove detaches the same handler.
				node.RenameRequest += new RenameRequestHandler(node_RenameRequest);

				if(node is DS.DeviceNode)
				{
					DS.DeviceNode d = (DS.DeviceNode)node;
					DeviceTreeNode newNode = new DeviceTreeNode(d.Id, d.Name);
					// The parent must already be in the tree; if the lookup returns null, the Add
					// below throws, and the exception leaves this method after EndUpdate.
					UltraTreeNode pnode = ultraTree1.GetNodeByKey(d.ParentNode.Id);

					// add icon
					try
					{
						// Icon failures are ignored, so a device with no small icon is still
						// added, just without an image.
						System.Drawing.Bitmap new_icon = d.Device.Icons[IconSize.Small].ToBitmap();
						// Pure black pixels of the icon become transparent.
						new_icon.MakeTransparent(Color.FromArgb(0,0,0));
						newNode.LeftImages.Add(new_icon);
					}
					catch(Exception) {}
					// Handlers throughout this class cast Tag back to DeviceNode, so it must hold
					// the device-system node.
					newNode.Tag = node;
					pnode.Nodes.Add(newNode);

					if(selectAfter)
					{
						newNode.Selected = true;
						newNode.BringIntoView();
					}
					// CheckOnExpand keeps the expander visible until the node is first expanded,
					// which lets BeforeExpand load the lists lazily.
					newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
				}
				else if(node is DS.DeviceRootNode)
				{
					// Paste and DragDrop fall back to this node's Tag as their target, so the Tag
					// set here becomes that fallback.
					RootTreeNode root = RootTreeNode.GetRootNode();
					root.Key = ((DS.DeviceRootNode)node).Id;
					root.Tag = node;

					ultraTree1.Nodes.Add(root);
					// Expanded at once so first-level groups and devices are visible.
					root.Expanded = true;

					if(selectAfter)
					{
						root.Selected = true;
					}
				}
				else if(node is DS.DeviceGroupNode)
				{
					DS.DeviceGroupNode g = (DS.DeviceGroupNode)node;

					// A group with empty text is not added to the tree at all, so later
					// GetNodeByKey calls with its Id return null.
					if(g.Group.Text == "")
					{
						return;
					}

					GroupTreeNode group = new GroupTreeNode(g.Id, g.Group.Text);

					try
					{
						System.Drawing.Bitmap new_icon = g.Group.Icons[IconSize.Small].ToBitmap();
						new_icon.MakeTransparent(Color.FromArgb(0,0,0));
						group.LeftImages.Add(new_icon);
					}
					catch(Exception){}
					group.Tag = node;
					// find parent node
					UltraTreeNode pnode = ultraTree1.GetNodeByKey(g.ParentNode.Id);

					// add node
					pnode.Nodes.Add(group);

					if(selectAfter)
					{
						group.Selected = true;
						group.Expanded =true;
					}

					if(editAfter)
					{
						// Puts the new group's label in edit mode; ultraTree1_AfterLabelEdit
						// writes the typed text back to the node's Name.
						group.BeginEdit();
					}
				}
			}
			catch(Exception)
			{
				// Rethrows unchanged; the finally still ends the update.
				throw;
			}
			finally
			{
				ultraTree1.EndUpdate();
			}
		}
		/// <summary>
		/// Adds a node to the tree, and invokes a selection event
		/// </summary>
		/// <param name="node"></param>
		public void AddSelect(DS.DeviceNodeBase node)
		{
			Add(node, true, false);
		}
		/// <summary>
		/// Adds a node to the tree, it does not invoke a selection event
		/// </summary>
		/// <param name="node"></param>
		public void AddNoSelect(DS.DeviceNodeBase node)
		{
			Add(node, false, false);
		}
		/// <summary>
		/// Adds a node to the tree, invokes a selection event, and puts the node in edit mode
		/// </summary>
		/// <param name="node"></param>
		public void AddSelectEdit(DS.DeviceNodeBase node)
		{
			// Only the group branch of Add honours editAfter; devices and the root ignore it.
			Add(node, true, true);
		}
		/// <summary>
		/// Removes the device and selects the previous node
		/// </summary>
		/// <param name="device"></param>
		public void Remove(DS.DeviceNodeBase device)
		{
			UltraTreeNode tree_node = null;
			UltraTreeNode targetNodeToSelect = null;
			UltraTreeNode parentNode = null;

			// If the node is not in the tree, only the rename handler is detached and nothing else
			// changes.
			tree_node = ultraTree1.GetNodeByKey(device.Id);

			device.RenameRequest -= new RenameRequestHandler(node_RenameRequest);

			if(tree_node != null)
			{
				// Picks the node shown just above the removed one, or the parent if there is none.
				// Example: removing the second of three children of an expanded group selects the
				// first child, or that child's last visible descendant if it is expanded; removing
				// the first child selects the group.
				if(tree_node.PrevVisibleNode != null)
				{
					targetNodeToSelect = tree_node.PrevVisibleNode;
				}
				else
				{
					targetNodeToSelect = tree_node.Parent;
				}
				parentNode = tree_node.Parent;
				// Assumes the node has a parent, so the root is not removed through here.
				parentNode.Nodes.Remove(tree_node);
				

				// The detached tree node is disposed; nothing may hold it afterwards.
				tree_node.Dispose();

				targetNodeToSelect.Selected = true;
				if(OnSelectionChanged != null)
				{
					// Raised explicitly with the Tag of the node that is now selected, so
					// listeners see the new selection.
					OnSelectionChanged(this, new SelectionChangedEventArgs(targetNodeToSelect.Tag));
				}
			}
		
		}
		/// <summary>
		/// Refreshes the node
		/// </summary>
		/// <param name="node"></param>
		public void Refresh(DeviceNodeBase node)
		{
			// Only device nodes are refreshed; groups and the root are left as they are.
			if(node is DeviceNode)
			{
				try
				{
					ultraTree1.BeginUpdate();
					DeviceNode d = (DeviceNode)node;
					// The device must already be in the tree, or the lookup returns null and the
					// next line throws.
					DeviceTreeNode treeNode = (DeviceTreeNode)ultraTree1.GetNodeByKey(d.Id);
					if(treeNode.Text != d.Name)
					{
						treeNode.Text = d.Name;
					}

					// Mark and sweep: every list node is marked invalid, PopulateNextLevel marks
					// each list it finds again by key as valid, and the sweep removes the rest.
					// Example: if the device had lists A and B and now reports only A, A is found
					// and kept while B stays invalid and is removed. Changing this order would
					// delete lists that still exist.
					InvalidateListNodes(treeNode);
					PopulateNextLevel(treeNode);
					RemoveInvalidListNodes(treeNode);

					// Re-announces the current selection so listeners update views for the
					// refreshed device.
					if(OnSelectionChanged != null && ultraTree1.SelectedNodes.Count > 0)
					{
						OnSelectionChanged(this, new SelectionChangedEventArgs(ultraTree1.SelectedNodes[0].Tag));
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					ultraTree1.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Moves a node under its new parent in the tree
		/// </summary>
		/// <param name="movedNode"></param>
		public void MoveNode(DeviceNodeBase movedNode)
		{
			// The move has already happened in the device system; the tree follows
			// movedNode.Parent as the new parent.
			UltraTreeNode sourceNode = ultraTree1.GetNodeByKey(movedNode.Id);
			UltraTreeNode  targetNode = ultraTree1.GetNodeByKey(movedNode.Parent.Id);
			// Walks up from the target's parent; if the moved node is an ancestor, the move would
			// put it inside its own subtree, so it throws before the tree is touched. Example:
			// moving group G under its child C, C.Parent is G, so it throws.
			for(UltraTreeNode ancestor = targetNode.Parent; ancestor != null; ancestor = ancestor.Parent)
			{
				if(ancestor == sourceNode)
				{
					throw new ApplicationException("Cannot move the node.");
				}
			}

			try
			{
				ultraTree1.BeginUpdate();
				// Any exception from Reposition or BringIntoView is caught and ignored; EndUpdate
				// still runs.
				sourceNode.Reposition(targetNode.Nodes);
				sourceNode.BringIntoView();
			}
			catch(Exception)
			{
                
			}
			finally
			{
				ultraTree1.EndUpdate();
			}

		}
		/// <summary>
		/// Sets the current node
		/// </summary>
		/// <param name="selection"></param>
		public void SetCurrentSelection(object selection)
		{
			try
			{
				ultraTree1.BeginUpdate();
				// Devices set _currentDevice, groups and the root clear it, and a List keeps it,
				// because the list key is built from it.
				if (selection is DeviceNode)
				{
					_currentDevice = (DeviceNode)selection;
					ultraTree1.GetNodeByKey(_currentDevice.Id).Selected = true;
				}
				else if(selection is DeviceRootNode)
				{
					DeviceRootNode r = (DeviceRootNode)selection;
					_currentDevice = null;

					RootTreeNode rt = (RootTreeNode)ultraTree1.GetNodeByKey(r.Id);
					rt.BringIntoView();
					rt.Selected = true;
				}
				else if(selection is DeviceGroupNode)
				{
					DeviceGroupNode g = (DeviceGroupNode)selection;
					_currentDevice = null;

					GroupTreeNode gt = (GroupTreeNode)ultraTree1.GetNodeByKey(g.Id);
					gt.BringIntoView();
					gt.Selected = true;
				}
				else if(selection is List)
				{
					List l = (List)selection;
					// The key is the current device Id plus the list Id, the same concatenation
					// PopulateNextLevel uses for top-level list nodes.
					ListTreeNode list = (ListTreeNode)ultraTree1.GetNodeByKey(_currentDevice.Id + l.Id);
					// Expanding the parent runs BeforeExpand, so the key is resolved again before
					// the node is scrolled to and selected.
					list.Parent.Expanded = true;
					list = (ListTreeNode)ultraTree1.GetNodeByKey(_currentDevice.Id + l.Id);
					list.BringIntoView();
					list.Selected = true;

				}
			}
			catch (Exception) {}
			finally
			{
				ultraTree1.EndUpdate();
			}

		}
		/// <summary>
		/// Gets the currently selected device node
		/// Remarks: if a device is not selected, it will return null
		/// </summary>
		public DS.DeviceNodeBase CurrentDevice
		{
			get
			{
				return _currentDevice;
			}
		}
		/// <summary>
		/// Decides whether Cut is enabled: a device only if it can export, any group except the
		/// root, and never a list or an empty selection.
		/// </summary>
		internal bool CanMove()
		{
			UltraTreeNode node = null;

			if(ultraTree1.SelectedNodes.Count > 0)
			{
				node = ultraTree1.SelectedNodes[0];
			}
			else
			{
				return false;
			}

			if(node is DeviceTreeNode)
			{
				DeviceNode d = (DeviceNode)node.Tag;
				return d.Device.CanExport();
			}
			else if(node is GroupTreeNode && !(node is RootTreeNode))
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Copy is never offered from the tree.
		/// </summary>
		internal bool CanCopy()
		{
			return false;
		}
		/// <summary>
		/// Paste is enabled for any selected device, group or root node, and disabled for lists or
		/// when nothing is selected.
		/// </summary>
		internal bool CanPaste()
		{
			UltraTreeNode node = null;

			if(ultraTree1.SelectedNodes.Count > 0)
			{
				node = ultraTree1.SelectedNodes[0];
			}
			else
			{
				return false;
			}

			if(node is DeviceTreeNode)
			{
				return true; 
			}
			else if(node is GroupTreeNode || node is RootTreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Builds the same payload as a drag start: SelectionData with key0 set to the selected
		/// node's key under DATAFORMAT, plus, for a device, a FileDrop array holding its Export()
		/// result when it can export.
		/// </summary>
		internal bool DataToClipboard()
		{
			UltraTreeNode node = null;

			if(ultraTree1.SelectedNodes.Count > 0)
			{
				node = ultraTree1.SelectedNodes[0];
			}
			else
			{
				return false;
			}

			SelectionData data = new SelectionData();
			IDataObject dataObject = new DataObject();
			ArrayList export = new ArrayList();

			if(node is DeviceTreeNode || node is GroupTreeNode)
			{
				string sdata = "";
				data.Add("key0", ultraTree1.SelectedNodes[0].Key);

				if(node is DeviceTreeNode)
				{
					DeviceNode d = (DeviceNode)node.Tag;

					if(d.Device.CanExport())
					{
						export.Add(d.Device.Export());
					}

					// FileDrop is set even when nothing was exported, so the array can be empty;
					// Paste and DragDrop check Length before using files[0].
					dataObject.SetData(DataFormats.FileDrop, export.ToArray(typeof(string)));
				}

				sdata = data.GetObjectData();
				dataObject.SetData(DATAFORMAT, sdata);
				// With copy true the data stays on the clipboard after the application exits.
				Clipboard.SetDataObject(dataObject, true);
			}

			return false;
		}
		internal void Paste()
		{

			SelectionData data = null;
			// Mono gives null for an empty clipboard, where Windows gives an empty data object.
			IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
			string[] files = null;
			UltraTreeNode treeNode = null;
			DS.DeviceNodeBase target = null;
			
			// The internal format wins; the file list is read up front only when no internal data
			// is present.
			if(dataObject.GetDataPresent(DATAFORMAT))
			{
				data = new SelectionData((string)dataObject.GetData(DATAFORMAT));
			}
			else if(dataObject.GetDataPresent(DataFormats.FileDrop))
			{
				files = (string[])dataObject.GetData(DataFormats.FileDrop);
			}

			// Throws ApplicationException when nothing is selected; this method does not catch it.
			if(ultraTree1.SelectedNodes.Count > 0)
			{
				treeNode = ultraTree1.SelectedNodes[0];
			}
			else
			{
				throw new System.ApplicationException("No target exists");
			}

			// A selected node whose Tag is not a DeviceNodeBase falls back to the root's node as
			// the target.
			if(treeNode != null && treeNode.Tag is DS.DeviceNodeBase)
			{
				target = (DS.DeviceNodeBase)treeNode.Tag;
			}
			else
			{
				target = (DS.DeviceGroupNode)RootTreeNode.GetRootNode().Tag;
			}

			if(data != null)
			{
				// Keys are read as "key0", "key1" and so on up to data.Count; DataToClipboard
				// writes only key0.
				for(int i = 0; i < data.Count; i++)
				{
					try
					{
						DS.DeviceNodeBase item = Application.Instance.DeviceSystem.GetNodeByKey(data["key"+i.ToString()]);

						// if the target node is a device node, then treat it
						// as an import
						if(item is DS.DeviceNode && target is DS.DeviceNode)
						{
							// Dropping a device on a device copies settings: the source's exported
							// file is imported into the target, and no further keys are processed.
							if(dataObject.GetDataPresent(DataFormats.FileDrop))
							{
								files = (string[])dataObject.GetData(DataFormats.FileDrop);
							}

							if(files != null && files.Length > 0)
							{
								this.InternalImport((DS.DeviceNode)item, (DS.DeviceNode)target, files[0]);
							}
							return;
						}
						else
						{
							// Any other pairing becomes a move in the device system through the
							// private MoveNode.
							MoveNode(item, target);
						}
					}
					catch(System.ApplicationException ex)
					{
						// An ApplicationException from a move, for example when the node is
						// already under the target, is shown and stops the remaining keys.
						System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
				}
			}
			else if(files != null)
			{
				try
				{
					// Reached only for external files with no internal data; root, group and
					// device targets each import differently in Import.
					this.Import(files, target);
				}
				catch(System.ApplicationException ex)
				{
					System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposing components also disposes toolTip1.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuabedorTree));
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTree1
			// 
			this.ultraTree1.AccessibleDescription = resources.GetString("ultraTree1.AccessibleDescription");
			this.ultraTree1.AccessibleName = resources.GetString("ultraTree1.AccessibleName");
			this.ultraTree1.AllowDrop = true;
			this.ultraTree1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraTree1.Anchor")));
			this.ultraTree1.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this.ultraTree1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraTree1.Dock")));
			this.ultraTree1.Enabled = ((bool)(resources.GetObject("ultraTree1.Enabled")));
			this.ultraTree1.Font = ((System.Drawing.Font)(resources.GetObject("ultraTree1.Font")));
			this.ultraTree1.HideSelection = false;
			this.ultraTree1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTree1.ImeMode")));
			this.ultraTree1.Location = ((System.Drawing.Point)(resources.GetObject("ultraTree1.Location")));
			this.ultraTree1.Name = "ultraTree1";
			this.ultraTree1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTree1.RightToLeft")));
			this.ultraTree1.Size = ((System.Drawing.Size)(resources.GetObject("ultraTree1.Size")));
			this.ultraTree1.TabIndex = ((int)(resources.GetObject("ultraTree1.TabIndex")));
			this.toolTip1.SetToolTip(this.ultraTree1, resources.GetString("ultraTree1.ToolTip"));
			this.ultraTree1.Visible = ((bool)(resources.GetObject("ultraTree1.Visible")));
			this.ultraTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraTree1_DragOver);
			this.ultraTree1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ultraTree1_GiveFeedback);
			this.ultraTree1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ultraTree1_MouseMove);
			this.ultraTree1.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree1_BeforeExpand);
			this.ultraTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ultraTree1_QueryContinueDrag);
			this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
			this.ultraTree1.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.ultraTree1_BeforeDelete);
			this.ultraTree1.Leave += new System.EventHandler(this.ultraTree1_Leave);
			this.ultraTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTree1_MouseDown);
			this.ultraTree1.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraTree1_MouseEnterElement);
			this.ultraTree1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraTree1_MouseUp);
			this.ultraTree1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTree1_KeyDown);
			this.ultraTree1.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterLabelEdit);
			this.ultraTree1.Enter += new System.EventHandler(this.ultraTree1_Enter);
			this.ultraTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraTree1_DragDrop);
			this.ultraTree1.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraTree1_MouseLeaveElement);
			// 
			// QuabedorTree
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ultraTree1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "QuabedorTree";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuabedorTree_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region UltraTree1 Events

		private void ultraTree1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Stored on every move so MouseEnterElement can find the node under the cursor.
			treeviewMousePos = new Point(e.X, e.Y);
			// Starts a drag only with the left button held, a box recorded by MouseDown, and the
			// cursor outside that box.
			if((e.Button & MouseButtons.Left) == MouseButtons.Left && _dragBoxFromMouseDown != Rectangle.Empty && !_dragBoxFromMouseDown.Contains(e.X,e.Y))
			{
				UltraTreeNode node = null;

				if(ultraTree1.SelectedNodes.Count == 0)
				{
					return;
				}


				node = ultraTree1.SelectedNodes[0];
				_screenOffset = System.Windows.Forms.SystemInformation.WorkingArea.Location;

				try
				{
					// The tree's own selection drag is turned off while this drag runs and turned
					// back on in the finally.
					ultraTree1.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.TreeEventIds.SelectionDragStart, false);

					SelectionData data = new SelectionData();
					IDataObject dataObject = new DataObject();
					ArrayList export = new ArrayList();

					if(node is DeviceTreeNode || node is GroupTreeNode)
					{
						string sdata = "";
						data.Add("key0", ultraTree1.SelectedNodes[0].Key);

						if(node is DeviceTreeNode)
						{
							DeviceNode d = (DeviceNode)node.Tag;

							if(d.Device.CanExport())
							{
								export.Add(d.Device.Export());
							}

							dataObject.SetData(DataFormats.FileDrop, export.ToArray(typeof(string)));
						}

						sdata = data.GetObjectData();
						dataObject.SetData(DATAFORMAT, sdata);
						// DoDragDrop returns only when the drop or cancel is over, and allows only
						// Move; the drop itself is handled in ultraTree1_DragDrop.
						ultraTree1.DoDragDrop(dataObject, DragDropEffects.Move);
					}
					else
					{
						// Other nodes, such as lists, start a drag with no allowed effect, so they
						// cannot be dropped anywhere.
						ultraTree1.DoDragDrop(node.Key, DragDropEffects.None);
					}
				}
				catch(Exception)
				{
					// just bail												

				}
				finally
				{
					ultraTree1.EventManager.SetEnabled(Infragistics.Win.UltraWinTree.TreeEventIds.SelectionDragStart, true);
				}
			}
		}

		private void ultraTree1_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			// Uses the position stored by MouseMove, because the element event carries no mouse
			// coordinates.
			UltraTreeNode node = ultraTree1.GetNodeFromPoint(treeviewMousePos);
			// The tooltip is set only for device nodes and only while no popup menu is open.
			if(node != null && node is DeviceTreeNode && !_popUpMenuVisible == true)
			{
				try
				{
					DeviceNode d = (DeviceNode)node.Tag;
					toolTip1.SetToolTip(ultraTree1, d.Device.Description);
				}
				catch(System.InvalidCastException) {}
			}
			else
			{
				toolTip1.SetToolTip(ultraTree1, "");
			}
		}

		private void ultraTree1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a right-button release builds a menu.
			if(e.Button != System.Windows.Forms.MouseButtons.Right)
			{
				return;
			}

			// Clears the drag box that the right-button press recorded.
			_dragBoxFromMouseDown = Rectangle.Empty;

			// MouseDown has already selected this node, so CanMove and CanPaste in AppendEditTools
			// judge this node.
			UltraTreeNode node = ultraTree1.GetNodeFromPoint(e.X, e.Y);

			if(node is DeviceTreeNode)
			{
				try
				{
					DeviceNode deviceNode = (DeviceNode)node.Tag;
					Infragistics.Win.UltraWinToolbars.PopupMenuTool pop = null;
					Infragistics.Win.UltraWinToolbars.ButtonTool etool = null;

					// remove all tools for this device
					if(_toolManager.Tools.Exists(deviceNode.Id))
					{
						Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[deviceNode.Id];
						_toolManager.Tools.Remove(t);
						t.Dispose();
					}

					// The device's popup is keyed by its Id, which is also how it is fetched again
					// before being shown.
					pop = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(deviceNode.Id);
					_toolManager.Tools.Add(pop);

					// add wizard to view printers to appropriate position
					Tool wiz = new AddPrinterWizardTool();
					// remove all tools for wizard
					if(_toolManager.Tools.Exists(wiz.Id))
					{
						Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[wiz.Id];
						_toolManager.Tools.Remove(t);
						t.Dispose();
					}
					// The tool is registered in the manager first; AddTool then places an instance
					// in the popup, and caption, image and Tag are set on that instance.
					etool = new Infragistics.Win.UltraWinToolbars.ButtonTool(wiz.Id);
					_toolManager.Tools.Add(etool);

					etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool(wiz.Id);
					try
					{
						System.Drawing.Bitmap new_icon = wiz.Icons[IconSize.Small].ToBitmap();
						new_icon.MakeTransparent(Color.FromArgb(0,0,0));
						etool.InstanceProps.AppearancesSmall.Appearance.Image = new_icon;
					}
					catch{}
					etool.InstanceProps.Caption = wiz.Text;
					etool.ToolClick += _toolClickEventDelegate;
					etool.InstanceProps.Tag = wiz;

					foreach(Tool tool in deviceNode.Tools)
					{
						// Only the RemoveDevice, Rename and ResetTool tools appear; each gets the
						// key device Id + "_" + tool name, for example "D1_Rename" for device
						// "D1".
						if (!((tool.Name == "RemoveDevice") || (tool.Name == "Rename" || tool.Name == "ResetTool")))
							continue;

						// remove all tools for this device
						if(_toolManager.Tools.Exists(deviceNode.Id + "_" + tool.Name) == true)
						{
							Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[deviceNode.Id + "_" + tool.Name];
							_toolManager.Tools.Remove( t );
							t.Dispose();

						}

						etool = new Infragistics.Win.UltraWinToolbars.ButtonTool(deviceNode.Id + "_" + tool.Name);
						_toolManager.Tools.Add(etool);

						etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool(deviceNode.Id + "_" + tool.Name);
						try
						{
							// get each tool's icon, and add it to the button
                            if ((tool is DeviceTool) || (tool is FirmwareWizardTool))
                            {
								System.Drawing.Bitmap new_icon = tool.Icons[IconSize.Small].ToBitmap();
								new_icon.MakeTransparent(Color.FromArgb(0,0,0));
								etool.InstanceProps.AppearancesSmall.Appearance.Image = new_icon;
							}
						}
						catch{}
						etool.InstanceProps.Caption = tool.Text;
						etool.ToolClick += _toolClickEventDelegate;
						// The Tool in the Tag lets the click handler find what to run.
						etool.InstanceProps.Tag = tool;
					}

					// append export option to menu
					if (deviceNode.Device.CanExport())
					{
						// Export and Import appear only for devices that can export; Export starts
						// a new group, and both carry the device node in their Tag.
						if(_toolManager.Tools.Exists("exportTool") == true)
						{
							Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["exportTool"];
							_toolManager.Tools.Remove(t);
							t.Dispose();
						}

						etool = new Infragistics.Win.UltraWinToolbars.ButtonTool("exportTool");
						_toolManager.Tools.Add(etool);

						etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool("exportTool");
						etool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Export");
						etool.ToolClick += _toolClickEventDelegate;
						etool.InstanceProps.IsFirstInGroup = true;
						etool.InstanceProps.Tag = deviceNode;

						// add import tool
						if(_toolManager.Tools.Exists("importTool") == true)
						{
							Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["importTool"];
							_toolManager.Tools.Remove(t);
							t.Dispose();
						}

						etool = new Infragistics.Win.UltraWinToolbars.ButtonTool("importTool");
						_toolManager.Tools.Add(etool);

						etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool("importTool");
						etool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Import");
						etool.ToolClick += _toolClickEventDelegate;
						etool.InstanceProps.Tag = deviceNode;
					}

                    // Add MultiPrinter Config menu for HCD models other than PR2 and PR3
                    if ((deviceNode.Device.Model != "PR2") && (deviceNode.Device.Model != "PR3") && deviceNode.Device.InnerDevice is Quabedor.HCD.Core.Device.HcdDevice) { 
                        // The submenu holds Setup, Edit and Export buttons, each tagged with the
                        // device node; here ToolClick is attached to the tool in the manager
                        // before its instance is added to the submenu.
                        Infragistics.Win.UltraWinToolbars.PopupMenuTool mpcMenuTool = null;
                        if (_toolManager.Tools.Exists("MultiPrinterConfig") == true)
                        {
                            Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["MultiPrinterConfig"];
                            _toolManager.Tools.Remove(t);
                            t.Dispose();
                        }
                        mpcMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MultiPrinterConfig");
                        _toolManager.Tools.Add(mpcMenuTool);
                        mpcMenuTool = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)pop.Tools.AddTool("MultiPrinterConfig");
                        mpcMenuTool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_MultiPrinterConfig");
                        mpcMenuTool.InstanceProps.Tag = deviceNode;

                        // Add Setup Tool
                        Infragistics.Win.UltraWinToolbars.ButtonTool mpcSetupTool = null;
                        if (_toolManager.Tools.Exists("mpcSetupTool") == true)
                        {
                            Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["mpcSetupTool"];
                            _toolManager.Tools.Remove(t);
                            t.Dispose();
                        }
                        mpcSetupTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("mpcSetupTool");
                        _toolManager.Tools.Add(mpcSetupTool);
                        mpcSetupTool.ToolClick += _toolClickEventDelegate;
                        
                        mpcSetupTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)mpcMenuTool.Tools.AddTool("mpcSetupTool");
                        mpcSetupTool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("General_String_Setup");
                        mpcSetupTool.InstanceProps.Tag = deviceNode;

                        // Add Edit Tool
                        Infragistics.Win.UltraWinToolbars.ButtonTool mpcEditTool = null;
                        if (_toolManager.Tools.Exists("mpcEditTool") == true)
                        {
                            Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["mpcEditTool"];
                            _toolManager.Tools.Remove(t);
                            t.Dispose();
                        }
                        mpcEditTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("mpcEditTool");
                        _toolManager.Tools.Add(mpcEditTool);
                        mpcEditTool.ToolClick += _toolClickEventDelegate;
                        mpcEditTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)mpcMenuTool.Tools.AddTool("mpcEditTool");
                        mpcEditTool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Edit");
                        mpcEditTool.InstanceProps.Tag = deviceNode;

                        // Add Export Tool
                        Infragistics.Win.UltraWinToolbars.ButtonTool mpcExportTool = null;
                        if (_toolManager.Tools.Exists("mpcExportTool") == true)
                        {
                            Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools["mpcExportTool"];
                            _toolManager.Tools.Remove(t);
                            t.Dispose();
                        }
                        mpcExportTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("mpcExportTool");
                        _toolManager.Tools.Add(mpcExportTool);
                        mpcExportTool.ToolClick += _toolClickEventDelegate;
                        mpcExportTool = (Infragistics.Win.UltraWinToolbars.ButtonTool)mpcMenuTool.Tools.AddTool("mpcExportTool");
                        mpcExportTool.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Export");
                        mpcExportTool.InstanceProps.Tag = deviceNode;
                    }

					// Adds Cut and Paste, enabled from the current selection.
					this.AppendEditTools(ref pop, node);
					// add pop up menu to collection
					pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)_toolManager.Tools[deviceNode.Id];
					pop.Tag = ultraTree1;

					if(pop != null)
					{
						// AfterToolDropdown is attached only around ShowPopup; AfterToolCloseup
						// stays attached until pop_AfterToolCloseup detaches it.
						pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
						pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
						pop.ShowPopup();
						pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
					}
				}
				catch(System.InvalidCastException) {}
                catch (System.NullReferenceException) { }
                catch (Exception) { }
			}
			else if(node is GroupTreeNode || node is RootTreeNode)
			{
				// Group and root nodes share this path, so the root's Tag must also cast to
				// DeviceGroupNode; no exceptions are caught on this path.
				DeviceGroupNode groupNode = (DeviceGroupNode)node.Tag;
				Infragistics.Win.UltraWinToolbars.PopupMenuTool pop = null;
				Infragistics.Win.UltraWinToolbars.ButtonTool etool = null;

				// remove all tools for this device
				if(_toolManager.Tools.Exists(groupNode.Id) == true)
				{
					Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[groupNode.Id];
					_toolManager.Tools.Remove(t);
					t.Dispose();
				}

				pop = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(groupNode.Id);
				_toolManager.Tools.Add(pop);

				// add wizard to view printers to appropriate position
				Tool wiz = new AddPrinterWizardTool();
				// remove all tools for wizard
				if(_toolManager.Tools.Exists(wiz.Id) == true)
				{
					Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[wiz.Id];
					_toolManager.Tools.Remove(t);
					t.Dispose();
				}
				etool = new Infragistics.Win.UltraWinToolbars.ButtonTool(wiz.Id);
				_toolManager.Tools.Add(etool);

				etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool(wiz.Id);
				try
				{
					System.Drawing.Bitmap new_icon = wiz.Icons[IconSize.Small].ToBitmap();
					new_icon.MakeTransparent(Color.FromArgb(0,0,0));
					etool.InstanceProps.AppearancesSmall.Appearance.Image = new_icon;
				}
				catch{}
				etool.InstanceProps.Caption = wiz.Text;
				etool.ToolClick += _toolClickEventDelegate;
				etool.InstanceProps.Tag = wiz;

				foreach(Tool tool in groupNode.Tools)
				{
					// The root's menu leaves out Rename; groups get every group tool, keyed group
					// Id + "_" + tool name.
					if(node is RootTreeNode && tool.Name == "Rename")
					{
						continue;
					}
					// remove all tools for this device
					if(_toolManager.Tools.Exists(groupNode.Id + "_" + tool.Name) == true)
					{
						Infragistics.Win.UltraWinToolbars.ToolBase t = _toolManager.Tools[groupNode.Id + "_" + tool.Name];
						_toolManager.Tools.Remove( t );
						t.Dispose();
					}
						
					etool = new Infragistics.Win.UltraWinToolbars.ButtonTool(groupNode.Id + "_" + tool.Name);
					_toolManager.Tools.Add( etool );

					etool = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool(groupNode.Id + "_" + tool.Name);
					etool.InstanceProps.Caption = tool.Text;
					etool.ToolClick += _toolClickEventDelegate;
					etool.InstanceProps.Tag = tool;
					pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)_toolManager.Tools[groupNode.Id];
					pop.Tag = ultraTree1;
				}

				this.AppendEditTools(ref pop, node);

				// add pop up menu to collection
				
				if(pop != null)
				{
					pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
					pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
					pop.ShowPopup();
					pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
				}
			}
			else if(node is ListTreeNode)
			{
				ListTreeNode n = (ListTreeNode)node;
				// The owning device's node supplies the Id prefix for this list's popup and tool
				// keys.
				DeviceNode root = (DeviceNode)n.GetParentDevice().Tag;

				// Subsystem nodes get no menu: a right-click runs their first tool directly if it
				// is a DeviceTool or ApplicationTool, and does nothing when there are no tools.
				if(node.Tag is Subsystem)
				{
					Subsystem s = (Subsystem)node.Tag;

					if(s.Tools.Count > 0)
					{
						Tool t = s.Tools[0];

						if(t is DeviceTool)
						{
							DeviceTool tt = (DeviceTool)t;
							tt.ToolInvoke(this);
						}
						else if(t is ApplicationTool)
						{
							ApplicationTool a = (ApplicationTool)t;
							a.ToolInvoke(this);
						}
					}
				}
				else
				{
					
					DS.List l = (List)node.Tag;

					// remove pop up menu from collection
					Infragistics.Win.UltraWinToolbars.PopupMenuTool pop = null;
					Infragistics.Win.UltraWinToolbars.ButtonTool btn = null;

					// The popup key is device Id + list Id, the same string as the list node's
					// key.
					if(_toolManager.Tools.Exists(root.Id + l.Id) == true)
					{
						_toolManager.Tools.Remove(_toolManager.Tools[root.Id + l.Id]);
					}
						pop = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(root.Id + l.Id);
					_toolManager.Tools.Add( pop );

					foreach(Tool tt in l.Tools)
					{
						// Example: device "D1", list "L2", tool "Delete" gives "D1_L2_Delete".
						string tooltag = root.Id + "_" + l.Id + "_" + tt.Name;

						// An existing tool is reused: only a new instance is added, and ToolClick
						// is not attached again, since the handler was attached when the tool was
						// first created.
						if(_toolManager.Tools.Exists(tooltag) == true)
						{
							btn = (ButtonTool)_toolManager.Tools[tooltag];
							btn = (ButtonTool)pop.Tools.AddTool(tooltag);
							btn.InstanceProps.Caption = tt.Text;
							btn.InstanceProps.Tag = tt;
							pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)_toolManager.Tools[root.Id + l.Id];
							pop.Tag = ultraTree1;
						}
						else
						{
							btn = new Infragistics.Win.UltraWinToolbars.ButtonTool(tooltag);
							_toolManager.Tools.Add( btn );

							btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool(tooltag);
							btn.InstanceProps.Caption = tt.Text;
							btn.ToolClick += _toolClickEventDelegate;
							btn.InstanceProps.Tag = tt; 
							pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)_toolManager.Tools[root.Id + l.Id];
							pop.Tag = ultraTree1;
						}

					}

					if(pop != null)
					{
						pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
						pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
						// A list without tools gets no popup.
						if(pop.Tools.Count > 0)
						{
							pop.ShowPopup();
						}
						pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
					}
				}
			}
		}

		/// <summary>
		/// Cut and Paste are added by key, so btnCut and btnPaste must already exist in the
		/// manager. SharedProps.Enabled is refreshed on every call and is shared by all instances
		/// of those tools.
		/// </summary>
		private void AppendEditTools(ref Infragistics.Win.UltraWinToolbars.PopupMenuTool pop, UltraTreeNode node)
		{
			Infragistics.Win.UltraWinToolbars.ButtonTool btn = null;

			// The root cannot be cut, so its menu has no Cut.
			if(!(node is RootTreeNode))
			{
				if(!pop.Tools.Exists("btnCut"))
				{
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool("btnCut");
					btn.InstanceProps.IsFirstInGroup = true;
					btn.SharedProps.Enabled = this.CanMove();
				}
				else
				{
					pop.Tools["btnCut"].SharedProps.Enabled = this.CanMove();
				}
			}

			if(!pop.Tools.Exists("btnPaste"))
			{
				btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)pop.Tools.AddTool("btnPaste");
				// Without Cut, Paste starts the edit group on the root's menu.
				if(node is RootTreeNode)
				{
					btn.InstanceProps.IsFirstInGroup = true;
				}
				btn.SharedProps.Enabled = this.CanPaste();
			}
			else
			{
				pop.Tools["btnPaste"].SharedProps.Enabled = this.CanPaste();
			}
		}
		private void ultraTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraTreeNode node = null;
			node = ultraTree1.GetNodeFromPoint(e.X, e.Y);

			if(node != null)
			{
				// Any button selects the node under the cursor, so right-click menus and Cut/Paste
				// act on it.
				node.Selected = true;
			}
			if(node != null)
			{
				Size dragSize = SystemInformation.DragSize;
				// Example: with a 4x4 drag size and a press at (10,20), the box starts at (8,18).
				_dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width /2), e.Y - (dragSize.Height/2)), dragSize);
			}
			else
			{
				_dragBoxFromMouseDown = Rectangle.Empty;
			}
		}

		private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			try
			{
				ultraTree1.BeginUpdate();
				// Only the first new selection is used; the active node follows it so keyboard
				// focus matches.
				ultraTree1.ActiveNode = e.NewSelections[0];

				UpdateSelection(e.NewSelections[0]);
			}
			catch(NullReferenceException ex)
			{
				Console.WriteLine("{0} Caught exception #1.", ex);
			}
			catch(Exception ex)
			{
				// On any other failure the first top-level node is announced through
				// UpdateSelection, without being selected in the tree.
				Console.WriteLine("{0} Caught exception #2.", ex);
				try
				{
					if(ultraTree1.Nodes != null && ultraTree1.Nodes.Count > 0)
					{
						UpdateSelection(ultraTree1.Nodes[0]);
					}
				}
				catch
				{
					throw;
				}
			}
			finally
			{
				ultraTree1.EndUpdate();
			}
		}

		private void UpdateSelection(UltraTreeNode treeNode)
		{
			// Devices, groups and the root set or clear _currentDevice, then raise
			// OnSelectionChanged with the device-system node.
			if(treeNode is DeviceTreeNode || treeNode is GroupTreeNode || treeNode is RootTreeNode)
			{
				DS.DeviceNodeBase n = (DeviceNodeBase)treeNode.Tag;
	
				if(n is DS.DeviceNode)
				{
					_currentDevice = (DS.DeviceNode)n;

					// A device's lists are loaded the first time it is selected, if it has no
					// child nodes yet.
					if(!treeNode.HasNodes)
					{
						PopulateNextLevel(treeNode);
					}
				}
				else
				{
					_currentDevice = null;
				}
			
				if(OnSelectionChanged != null)
				{
					OnSelectionChanged(this, new SelectionChangedEventArgs(n));
				}
			}
			else if(treeNode is ListTreeNode)
			{
				// The list branch, including the update of _currentDevice, runs only when
				// OnSelectionChanged has subscribers.
				if(OnSelectionChanged != null)
				{
					ListTreeNode n = (ListTreeNode)treeNode;
					UltraTreeNode deviceNode = n.Parent;

					// Climbs parents to the owning DeviceTreeNode; nested font lists sit two
					// levels below it.
					for(;deviceNode == null || !(deviceNode is DeviceTreeNode); deviceNode = deviceNode.Parent)
					{
					}

					// OnCurrentDeviceChanged is raised before OnSelectionChanged, so listeners
					// know the device before they receive the list.
					if(!((DS.DeviceNode)deviceNode.Tag).Equals(_currentDevice))
					{
						_currentDevice = (DS.DeviceNode)deviceNode.Tag;
						if(OnCurrentDeviceChanged != null)
						{
							OnCurrentDeviceChanged(this, new CurrentDeviceChangedEventArgs(_currentDevice));
						}
					}

					OnSelectionChanged(this, new SelectionChangedEventArgs(n.Tag));
				}
			}
		}

		private void ultraTree1_AfterLabelEdit(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			DS.DeviceNodeBase n = null;
			n = (DeviceNodeBase)e.TreeNode.Tag;
			// The edited label text becomes the node's Name; no check is made here.
			n.Name = e.TreeNode.Text;
		}

		private void ultraTree1_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			try
			{
				ultraTree1.BeginUpdate();
				// Loads lists only if the node has no children; PopulateNextLevel acts only on
				// device nodes.
				if(!e.TreeNode.HasNodes)
				{
					PopulateNextLevel(e.TreeNode);
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				ultraTree1.EndUpdate();
			}
		}

		/// <summary>
		/// Creates or refreshes one list node per device list. Lists named Resident or Customer
		/// Downloaded, or their localized names, go under the Fonts list node; all others go
		/// directly under the device. Top-level keys are device key + list Id and nested keys are
		/// Fonts key + list Id: device "D1", Fonts "F", Resident "R" gives "D1F" and "D1FR". The
		/// Fonts list must come before its nested lists in Device.Lists, or sub is empty and
		/// subList null.
		/// </summary>
		private void PopulateNextLevel(UltraTreeNode treeNode)
		{
			if(treeNode is DeviceTreeNode)
			{
				DeviceTreeNode deviceTreeNode = (DeviceTreeNode)treeNode;
				DS.DeviceNode deviceNode = (DeviceNode)treeNode.Tag;

				if(deviceNode.Device.Lists.Length > 0)
				{
					string sub = "";
					ListTreeNode subList = null;
					foreach(List l in deviceNode.Device.Lists)
					{
						ListTreeNode newList = null;

						if (l.Text != "Resident"
							&& l.Text != "Customer Downloaded"
							&& l.Text != Quabedor.Shared.AppCfg.Globals.GetString("MainPage_TreeList_ResidentFonts")
							&& l.Text != Quabedor.Shared.AppCfg.Globals.GetString("MainPage_TreeList_CustomerDownloadedFonts"))
						{
							UltraTreeNode ultraNode = ultraTree1.GetNodeByKey(deviceTreeNode.Key + l.Id);
							if(ultraNode != null)
							{
								// A node found again is re-tagged, relabelled, re-iconed and
								// marked Valid, so RemoveInvalidListNodes keeps it.
								ultraNode.Tag = l;

								newList = (ListTreeNode)ultraNode;

								newList.Text = l.Text;
								newList.LeftImages.Clear();
								AddTransparentIcon(ref newList, l);
								newList.Valid = true;
							}
							else
							{
								newList = new ListTreeNode();
								newList.Text = l.Text;
								newList.Tag = l;
								AddTransparentIcon(ref newList, l);
								// CheckOnDisplay shows the expander only if the node has children
								// when it is displayed.
								newList.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
								newList.Key = deviceTreeNode.Key + l.Id;
								treeNode.Nodes.Add( newList );
							}

							if (l.Text == "Fonts"
								|| l.Text == Quabedor.Shared.AppCfg.Globals.GetString("MainPage_TreeList_Fonts"))
							{
								sub = deviceTreeNode.Key + l.Id;
								subList = newList;
							}
						}
						else
						{
							UltraTreeNode ultraNode = ultraTree1.GetNodeByKey(sub + l.Id);
							if(ultraNode != null)
							{
								ultraNode.Tag = l;

								newList = (ListTreeNode)ultraNode;
								newList.Text = l.Text;
								newList.LeftImages.Clear();
								AddTransparentIcon(ref newList, l);
								newList.Valid = true;
							}
							else
							{
								newList = new ListTreeNode();
								newList.Text = l.Text;
								newList.Tag = l;
								AddTransparentIcon(ref newList, l);
								newList.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
								newList.Key = sub + l.Id;
								subList.Nodes.Add( newList );
							}
						}
						if(l.Count > 0)
						{
							PopulateNextLevel(newList);
						}
					}
				}
			}
		}

		private void AddTransparentIcon(ref ListTreeNode listTreeNode, Subsystem subsystem)
		{
			try
			{
				// Same transparent-icon logic for a subsystem; on failure the node simply has no
				// icon.
				System.Drawing.Bitmap new_icon = subsystem.Icons[IconSize.Small].ToBitmap();
				new_icon.MakeTransparent(Color.FromArgb(0,0,0));
				listTreeNode.LeftImages.Add(new_icon);
			}
			catch(Exception) {}
		}

		private void AddTransparentIcon(ref ListTreeNode listTreeNode, DS.IList item)
		{
			try
			{
				// Overload for list items; the argument's static type picks which overload runs.
				System.Drawing.Bitmap new_icon = item.Icons[IconSize.Small].ToBitmap();
				new_icon.MakeTransparent(Color.FromArgb(0,0,0));
				listTreeNode.LeftImages.Add(new_icon);
			}
			catch(Exception) {}
		}

		private void RemoveInvalidListNodes(DeviceTreeNode device)
		{
			// get all lists
			ArrayList lists = new ArrayList();
			
			// Collects the list nodes under the device through GetListNodes.
			foreach(UltraTreeNode node in device.Nodes)
			{
				if(node is ListTreeNode)
				{
					lists.AddRange(GetListNodes((ListTreeNode)node));
				}
			}
			// reverse this, so we delete leaves first
			lists.Reverse();
			// determine which are valid, and delete all other ones
			foreach(ListTreeNode list in lists)
			{
				if(!list.Valid)
				{
					list.Remove();
					list.Dispose();
				}
			}


		}
		private void InvalidateListNodes(DeviceTreeNode device)
		{
			// get all lists
			ArrayList lists = new ArrayList();
			
			foreach(UltraTreeNode node in device.Nodes)
			{
				if(node is ListTreeNode)
				{
					lists.AddRange(GetListNodes((ListTreeNode)node));
				}
			}

			// Every list node under the device starts invalid; PopulateNextLevel marks the ones it
			// finds again.
			foreach(ListTreeNode list in lists)
			{
				list.Valid = false;
			}
		}

		private ListTreeNode[] GetListNodes(ListTreeNode list)
		{
			// Starts with the given node and adds the list nodes beneath it, recursing into those
			// that have children.
			ArrayList lists = new ArrayList();

			lists.Add(list);
			foreach(UltraTreeNode item in list.Nodes)
			{
				if(item is ListTreeNode)
				{
					lists.Add(item);
					if(item.Nodes.Count > 0)
					{
						lists.AddRange(GetListNodes((ListTreeNode)item));
					}
				}
			}

			return (ListTreeNode[])lists.ToArray(typeof(ListTreeNode));
		}

		private void ultraTree1_Leave(object sender, System.EventArgs e)
		{
			// While the tree has no focus, the active node uses plain control colours.
			ultraTree1.Override.ActiveNodeAppearance.BackColor = Color.FromKnownColor(System.Drawing.SystemColors.Control.ToKnownColor());
			ultraTree1.Override.ActiveNodeAppearance.ForeColor = Color.FromKnownColor(System.Drawing.SystemColors.ControlText.ToKnownColor());
		}

		private void ultraTree1_Enter(object sender, System.EventArgs e)
		{
			// While the tree has focus, the active node uses the system highlight colours.
			ultraTree1.Override.ActiveNodeAppearance.BackColor = Color.FromKnownColor(System.Drawing.SystemColors.Highlight.ToKnownColor());
			ultraTree1.Override.ActiveNodeAppearance.ForeColor = Color.FromKnownColor(System.Drawing.SystemColors.HighlightText.ToKnownColor());
		}
		#endregion

		#region UltraTree2 Events
		private void ultraTree1_BeforeDelete(object sender, Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
		{
		}

		#endregion

		private void ultraTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
		}

		private void ultraTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{

			SelectionData data = null;
			string[] files = null;

			// As in Paste, the internal format wins over a file list.
			if(e.Data.GetDataPresent(DATAFORMAT))
			{
				data = new SelectionData((string)e.Data.GetData(DATAFORMAT));
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				files = (string[])e.Data.GetData(DataFormats.FileDrop);
			}

			// Drag coordinates are in screen space, so they are converted to tree client
			// coordinates before the hit test.
			UltraTreeNode treeNode = ultraTree1.GetNodeFromPoint(ultraTree1.PointToClient(new System.Drawing.Point(e.X,e.Y)));
			DS.DeviceNodeBase target = null;

			if(treeNode != null && treeNode.Tag is DS.DeviceNodeBase)
			{
				target = (DS.DeviceNodeBase)treeNode.Tag;
			}
			else
			{
				target = (DS.DeviceGroupNode)RootTreeNode.GetRootNode().Tag;
			}

			// Acts only when DragOver allowed Copy or Move; otherwise the drop does nothing.
			if(e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move)
			{
				if(data != null)
				{
					for(int i = 0; i < data.Count; i++)
					{
						try
						{
							DS.DeviceNodeBase item = Application.Instance.DeviceSystem.GetNodeByKey(data["key"+i.ToString()]);

							// if the target node is a device node, then treat it
							// as an import
							if(item is DS.DeviceNode && target is DS.DeviceNode)
							{
								// Device onto device imports the source's exported file into the
								// target and stops.
								if(e.Data.GetDataPresent(DataFormats.FileDrop))
								{
									files = (string[])e.Data.GetData(DataFormats.FileDrop);
								}

								if(files != null && files.Length > 0)
								{
									this.InternalImport((DS.DeviceNode)item, (DS.DeviceNode)target, files[0]);
								}
								return;
							}
							else
							{
								MoveNode(item, target);
							}
						}
						catch(System.ApplicationException ex)
						{
							// A failed move is reported and stops the remaining keys.
							System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}
					}
				}
				else if(files != null)
				{
					try
					{
						this.Import(files, target);
					}
					catch(System.ApplicationException ex)
					{
						System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
		}

		private void MoveNode(DS.DeviceNodeBase node, DS.DeviceNodeBase targetNode)
		{
			if(node == null)
			{
                // A key with no matching node in the device system arrives as null and only shows
                // a message.
                System.Windows.Forms.MessageBox.Show(this, Quabedor.Shared.AppCfg.Globals.GetString("QuabedorTree_MoveNode_CannotFindSourceNode"), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			UltraTreeNode  sourceNode = ultraTree1.GetNodeByKey(node.Id);
			UltraTreeNode  targetNodeTreeNode = ultraTree1.GetNodeByKey(targetNode.Id);

			// Example: dropping a device on its own node, or on the group it already belongs to,
			// raises the same localized ApplicationException.
			if(node == targetNode)
			{
                throw new System.ApplicationException(Quabedor.Shared.AppCfg.Globals.GetString("QuabedorTree_MoveNode_ApplicationException_SOurceAndDestinationAreSame"));
			}
			else if(node.Parent == targetNode)
			{
                throw new System.ApplicationException(Quabedor.Shared.AppCfg.Globals.GetString("QuabedorTree_MoveNode_ApplicationException_SOurceAndDestinationAreSame"));
			}

			// Same ancestor walk as the public MoveNode, so a group cannot be moved into its own
			// subtree.
			for(UltraTreeNode  ancestor = targetNodeTreeNode.Parent; ancestor != null; ancestor = ancestor.Parent)
			{
				if(ancestor == sourceNode)
				{
					throw new ApplicationException("Cannot move the node.");
				}
			}

			// relocate the node into the target group
			if(targetNode is DS.DeviceGroupNode && !(node is DS.DeviceRootNode))
			{
				DS.DeviceGroupNode g = (DS.DeviceGroupNode)targetNode;
				if (node.Id != g.Id)
				{
					node.Relocate(g.Nodes);
				}
			}
			else if(targetNode is DS.DeviceRootNode && !(node is DS.DeviceRootNode))
			{
				DS.DeviceRootNode r = (DS.DeviceRootNode)targetNode;
				if(node.Id != r.Id)
				{
					DS.DeviceNode n = (DS.DeviceNode)node;
					new DeviceTreeNode(n.Id, n.Name);
					UltraTreeNode device = ultraTree1.GetNodeByKey(n.ParentNode.Id);
					node.Relocate(r.Nodes);
					// After the device-system move, Remove deletes the old tree node and selects
					// its neighbour.
					Remove(node);
				}
			}
		}		
		private void Import(string[] files, DS.DeviceNodeBase targetNode)
		{
			if(files != null)
			{
				// Root and group targets pass the whole file list to the device system.
				if(targetNode is DS.DeviceRootNode)
				{
					Application.Instance.DeviceSystem.Import(files);
				}
				else if(targetNode is DS.DeviceGroupNode)
				{
					Application.Instance.DeviceSystem.Import(files);
				}
				else if(targetNode is DS.DeviceNode)
				{
					DS.DeviceNode targetDevice = (DS.DeviceNode)targetNode;

					// A device target handles only the first file it can import: Yes imports it
					// and returns, No stops the loop.
					foreach(string file in files)
					{
						if(targetDevice.Device.CanImport(file))
						{
							if (System.Windows.Forms.MessageBox.Show(this, string.Format(Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_Paste_ImportSettingsFrom") + " {0} " + Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_Paste_Import_TransferSettingsTo") + " {1}?", file, targetDevice.Name),Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_Paste_ConfirmImport"),MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								targetDevice.Device.Import(file);
								return;
							}
							break;
						}
					}
				}
			}
		}


		private void InternalImport(DS.DeviceNode node, DS.DeviceNode targetNode, string file)
		{
			// Skipped when the target is null or is the source device itself.
			if(targetNode != null && node != targetNode)
			{
				if(targetNode.Device.CanImport(file) == true)
				{
                    // Placeholder {1} is the source name and {0} the target name; dragging A onto
                    // B asks to transfer from A to B.
                    string q = string.Format(Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_Paste_Import_TransferSettingsFrom") + " {1} " +
                        Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_Paste_Import_TransferSettingsTo") + " {0}?", targetNode.Name, node.Name);

                    string result = CustomMessageBox2.ShowBox(this, q, Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning"), 
                        "info", Quabedor.Shared.AppCfg.Globals.GetString("MsgBox_Button_Yes"), Quabedor.Shared.AppCfg.Globals.GetString("MsgBox_Button_No"));
                    // Only the result "1" leads to the import; any other result does nothing.
                    if (result == "1")
                    {
                        targetNode.Device.Import(file);
                    }
				}
			}
		}

		private void ultraTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{

			// Same screen-to-client conversion as in DragDrop.
			System.Drawing.Point p = ultraTree1.PointToClient(new System.Drawing.Point(e.X,e.Y));
			UltraTreeNode node = ultraTree1.GetNodeFromPoint(p);
			if(node is GroupTreeNode)
			{
				// Internal node data means a move; an external file list means a copy.
				if(e.Data.GetDataPresent(DATAFORMAT))
				{
					e.Effect = DragDropEffects.Move;
				}
				else if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
			else if(node is RootTreeNode)
			{
				if(e.Data.GetDataPresent(DATAFORMAT))
				{
					e.Effect = DragDropEffects.Move;
				}
				else if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
			else if(node is DeviceTreeNode)
			{
				DS.DeviceNode n = (DS.DeviceNode)node.Tag;
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if(files != null)
				{
					foreach(string file in files)
					{
						n.Device.CanImport(file);
						break;
					}
				}
				// A device target always gets Move.
				e.Effect = DragDropEffects.Move;
			}
			else if(e.Data.GetDataPresent(DATAFORMAT))
			{
				e.Effect = DragDropEffects.Move;
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// True while a popup menu is open; MouseEnterElement uses it to hold back device tooltips.
		/// </summary>
		private bool _popUpMenuVisible = false;

		private void pop_AfterToolDropdown(object sender, ToolDropdownEventArgs e)
		{
			_popUpMenuVisible = true;
		}
		private void pop_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			_popUpMenuVisible = false;
			// This unsubscribes on every closeup, since each right click subscribes it again.
			e.Tool.AfterToolCloseup -=new ToolDropdownEventHandler(pop_AfterToolCloseup);
		}
		private void ultraTree1_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			this.toolTip1.SetToolTip(ultraTree1, "");
		}

		private void node_RenameRequest(object sender, RenameEventArgs e)
		{
			// Only requests that come from this control, for nodes that may be renamed, start an
			// edit; others are ignored here.
			if(e.Origin == this && e.Node.CanRename())
			{
				// The tree takes focus first so the label edit can start;
				// ultraTree1_AfterLabelEdit commits the new name.
				this.ActiveControl = ultraTree1;
				UltraTreeNode n = ultraTree1.GetNodeByKey(e.Node.Id);
				n.Selected = true;
				n.BeginEdit();
			}
		}

		private void ultraTree1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
		}

		private void QuabedorTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void ultraTree1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete asks for confirmation by name, then removes a device or group through the
			// device system; the root is never deleted.
			if(e.KeyCode == System.Windows.Forms.Keys.Delete && ultraTree1.SelectedNodes.Count > 0)
			{
				foreach(UltraTreeNode node in ultraTree1.SelectedNodes)
				{
					if(node.Tag is DS.DeviceNodeBase)
					{
						DS.DeviceNodeBase n = (DeviceNodeBase)ultraTree1.SelectedNodes[0].Tag;

						if(n is DS.DeviceRootNode)
						{
							break;
						}

						if (System.Windows.Forms.MessageBox.Show(this, string.Format(Quabedor.Shared.AppCfg.Globals.GetString("QuabedorListView_KeyDown_AreYouSureToDelete") + " {0}?", n.Name),Quabedor.Shared.AppCfg.Globals.GetString("General_String_Confirm"),MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							if(n is DS.DeviceNode)
							{
								Application.Instance.DeviceSystem.RemoveDevice((DS.DeviceNode)n);
							}
							else if(n is DS.DeviceGroupNode)
							{
								Application.Instance.DeviceSystem.RemoveGroup((DS.DeviceGroupNode)n);
							}
						}
					}
				}
			}
		}

		#endregion		
	}
}
