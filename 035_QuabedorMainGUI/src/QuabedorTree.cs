/*
 * Shows a device hierarchy (root, groups, devices and the nested lists inside each device) as a
 * tree and keeps it in step with the device-system objects. Each tree node keeps its device-system
 * object in Tag. Most nodes are keyed by that object's Id; list nodes are keyed by the owning
 * device's key plus the list Id, so every lookup goes through GetNodeByKey. Callers add, remove,
 * refresh, move and select nodes through the public methods. User actions (select, right click,
 * drag and drop, paste, rename, Delete) become the OnSelectionChanged and OnCurrentDeviceChanged
 * events or calls on Application.Instance.DeviceSystem. A device's list children are built lazily
 * on first select or expand, and Refresh rebuilds them with a mark, repopulate and sweep pass.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System.Diagnostics;
using Quabedor;
using Quabedor.Shared;
using Quabedor.DeviceSystem;
using Quabedor.FileSystem;


namespace Quabedor.MainGUI
{
	/// <summary>
	/// Tree view of the device system.
	/// </summary>
	public class QuabedorTree : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Name of the custom data format that carries a serialized SelectionData of node keys on
		/// the clipboard and in drag data. Paste, DragDrop and DragOver test this format before the
		/// file-drop format, so node data wins when both are present.
		/// </summary>
		private const string DATAFORMAT = "PrintSetApp";
        private static BooleanSwitch mainGUISwitch = new BooleanSwitch("MainGUISwitch", "Enabled/disables debug message in MainGUI");

		#region Member Variables

		/// <summary>
		/// The hosted tree. Every node key equals the Id of the object in its Tag, except list
		/// nodes, whose key is the owning device's key followed by the list Id. This lets the same
		/// list Id appear under two devices without a key clash.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// provides for the popup menu from right click
		/// </summary>
		private UltraToolbarsManager _toolManager;
		/// <summary>
		/// Handler that every popup button built on right click subscribes to for ToolClick. The
		/// button's InstanceProps.Tag holds the Tool or the DeviceNode, so the handler can tell
		/// what was clicked.
		/// </summary>
		private ToolClickEventHandler _toolClickEventDelegate;

        /// <summary>
		/// provides the current device
		/// </summary>
		private DeviceNode _currentDevice = null;
		/// <summary>
		/// Last mouse position in tree client coordinates, updated on every MouseMove.
		/// MouseEnterElement uses it to find the node under the cursor.
		/// </summary>
		Point treeviewMousePos = new Point(0, 0);
		/// <summary>
		/// Drag threshold box centred on the last mouse-down point. Rectangle.Empty means no drag
		/// may start; it is set so on a right-button release and on a mouse down over empty space.
		/// </summary>
		private Rectangle _dragBoxFromMouseDown = Rectangle.Empty;
		private Point	_screenOffset;
		/// <summary>
		/// Shows the Description of the device under the pointer. Its text is cleared when the
		/// pointer leaves an element or while a popup menu is open.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// True between a popup's dropdown and its closeup; while set, MouseEnterElement shows no
		/// device tooltip.
		/// </summary>
		private bool	_popUpMenuVisible = false;
		#endregion
		#region Constructor
		/// <summary>
		/// InitializeComponent must run first because it creates toolTip1, which the next line
		/// configures.
		/// </summary>
		public QuabedorTree()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// AutomaticDelay is in milliseconds. Setting it to 1000 gives a one-second initial
			// delay, and the tooltip derives its other delays from this value.
			toolTip1.AutomaticDelay = 1000;
            
		}
		#endregion Constructor

		#region Properties
		/// <summary>
		/// Toolbars manager that owns the popup menus and their buttons. Right-click handling adds
		/// and removes tools in its shared Tools collection, so it must be assigned before the
		/// first right click on a node.
		/// </summary>
		public UltraToolbarsManager ToolManager {
			get {return _toolManager;}
			set {_toolManager = value;}
		}


		public ToolClickEventHandler ToolClickEventDelegate {
			get {return _toolClickEventDelegate;}
			set {_toolClickEventDelegate = value;}
		}

		#endregion Properties

		#region Public Methods
		/// <summary>
		/// Builds the tree node for a device-system object and attaches it under the tree node
		/// keyed by its parent's Id, so the parent, and first of all the root, must already be in
		/// the tree. BeginUpdate and EndUpdate bracket the work, with EndUpdate in finally, so
		/// painting resumes even when adding throws. An object of any other type only gets the
		/// rename subscription.
		/// </summary>
		private void Add(DeviceNodeBase node, bool selectAfter, bool editAfter)
		{
			try 
			{
				ultraTree1.BeginUpdate();
			
				//add a rename handler
				node.RenameRequest += new RenameRequestHandler(node_RenameRequest);

				if(node is DeviceNode) 
				{
					DeviceNode newDev = (DeviceNode)node;
					// The key is the device Id, so later GetNodeByKey calls with that Id find this
					// node; Ids must be unique across the whole tree.
					DeviceTreeNode dtn = new DeviceTreeNode(newDev.Id, newDev.Name);
					UltraTreeNode par = ultraTree1.GetNodeByKey(newDev.ParentNode.Id);
					try 
					{
						// The small icon becomes a bitmap with black made transparent. Any failure
						// here leaves the node without an image instead of failing the add.
						Bitmap bit = (Bitmap)newDev.Device.Icons[IconSize.Small].ToBitmap();
						bit.MakeTransparent(Color.FromArgb(0,0,0));
						dtn.LeftImages.Add((Bitmap)bit);
					}
					catch(Exception)
					{
						//eat the exception, just don't show the icon
					}
					// Every other handler casts Tag back to the device-system type, so it must be
					// the DeviceNode itself.
					dtn.Tag = node;					
					par.Nodes.Add(dtn);
					
					if(selectAfter)
					{
						dtn.Selected = true;
						dtn.BringIntoView();
					}
					// The expand indicator shows before any children exist, because list children
					// are only created by PopulateNextLevel on first select or expand.
					dtn.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
				}
				else if(node is DeviceRootNode) 
				{
					// Paste and DragDrop also call GetRootNode and read its Tag as their fallback
					// target, so the Tag set here is what those paths rely on.
					RootTreeNode rn = RootTreeNode.GetRootNode();
					rn.Key = ((DeviceRootNode)node).Id;
					rn.Tag = node;
					ultraTree1.Nodes.Add(rn);
					rn.Expanded = true;
					if(selectAfter)
					{
						rn.Selected = true;
					}
				}
				else if(node is DeviceGroupNode) 
				{
					DeviceGroupNode dgn = (DeviceGroupNode)node;
					// A group's caption comes from Group.Text, not from the node's Name.
					GroupTreeNode gtn = new GroupTreeNode(dgn.Id, dgn.Group.Text);
					try 
					{
						Bitmap bit = (Bitmap)dgn.Group.Icons[IconSize.Small].ToBitmap();
						bit.MakeTransparent(Color.FromArgb(0,0,0));
						gtn.LeftImages.Add((Bitmap)bit);
					}
					catch(Exception)
					{
						//eat the exception, only fail to give it an image
					}
					gtn.Tag = node;
					UltraTreeNode par = ultraTree1.GetNodeByKey(dgn.ParentNode.Id);
					par.Nodes.Add(gtn);
					if(selectAfter)
					{
						gtn.Selected = true;
						gtn.Expanded = true;
					}
					// editAfter is honoured only for groups. AddSelectEdit on a device or the root
					// selects it without starting an edit.
					if(editAfter)
					{
						gtn.BeginEdit();
					}
				}

			}
			catch (Exception) 
			{
				throw;
			}
			finally 
			{
				ultraTree1.EndUpdate();
			}
		}
			
		public void AddSelect(DeviceNodeBase node)
		{
			Add(node, true, false);
		}

		public void AddNoSelect(DeviceNodeBase node)
		{
			Add(node, false, false);
		}

        /// <summary>
        /// Adds and selects the node and starts a label edit; the edit is started only for group
        /// nodes (see Add).
        /// </summary>
        public void AddSelectEdit(DeviceNodeBase node)
        {
            Add(node, true, true);
        }

        /// <summary>
        /// Removes the tree node for the object and selects the node drawn just above it, or its
        /// parent when there is none. It then raises OnSelectionChanged with the new selection's
        /// Tag. The rename handler is detached even when no tree node with that Id exists.
        /// </summary>
        public void Remove(
            DeviceNodeBase device)
        {
            UltraTreeNode ltn = null,
                ptn = null,
                p = null;
            ltn = this.ultraTree1.GetNodeByKey(device.Id);
            //remove the rename handler
            device.RenameRequest -= new RenameRequestHandler(this.node_RenameRequest);
            if (ltn != null)
            {
                // PrevVisibleNode is the node painted directly above, which can be the last
                // expanded descendant of the previous sibling. For the first child of a group it
                // is the group itself.
                if (ltn.PrevVisibleNode != null)
                {
                    ptn = ltn.PrevVisibleNode;
                }
                else
                {
                    ptn = ltn.Parent;
                }
                p = ltn.Parent;
                p.Nodes.Remove(ltn);
                // The removed node is disposed, so callers must not keep references to it.
                ltn.Dispose();
                ptn.Selected = true;
                if (this.OnSelectionChanged != null)
                {
                    this.OnSelectionChanged(this,
                        new SelectionChangedEventArgs(ptn.Tag));
                }
            }            
        }

		/// <summary>
		/// Only device nodes are refreshed; any other type is ignored. The caption is synced with
		/// the device Name, and the list children are rebuilt by mark and sweep.
		/// InvalidateListNodes marks every list node below the device invalid. PopulateNextLevel
		/// reuses nodes whose key still exists, marks them valid and adds new ones.
		/// RemoveInvalidListNodes drops the nodes that were not revisited. Calling populate before
		/// invalidate would delete every list node.
		/// </summary>
		public void Refresh(DeviceNodeBase node)
		{
			if (node is DeviceNode)
			{
				try
				{
					ultraTree1.BeginUpdate();

					DeviceNode dev = (DeviceNode)node;
					// The cast assumes the device's Id maps to a DeviceTreeNode, which holds for
					// nodes created by Add.
					DeviceTreeNode treeNode = (DeviceTreeNode)ultraTree1.GetNodeByKey( dev.Id );

					//rename the node if necessary
					if(treeNode.Text != dev.Name)
					{
						treeNode.Text = dev.Name;
					}

					//refresh the tree
					InvalidateListNodes(treeNode);
					PopulateNextLevel(treeNode);
					RemoveInvalidListNodes(treeNode);

					// Raised again for the current selection, because a selected list node may now
					// carry a new List object in its Tag.
					if(this.OnSelectionChanged != null && ultraTree1.SelectedNodes.Count > 0)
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
		/// Moves the tree node of an object that has already been given its new parent: the node
		/// goes under the tree node keyed by movedNode.Parent.Id. The circular check runs before
		/// BeginUpdate, so a rejected move changes nothing.
		/// </summary>
		public void MoveNode(DeviceNodeBase movedNode)
		{	
			// check for circular move, an exception will be thrown if the target is a
			// child of the source node
			UltraTreeNode movedTreeNode = this.ultraTree1.GetNodeByKey(movedNode.Id);
			UltraTreeNode targetTreeNode = this.ultraTree1.GetNodeByKey(movedNode.Parent.Id);
			// Walks up from the target's parent to the top. Finding the moved node among those
			// ancestors means the move would place it inside its own subtree.
			for(UltraTreeNode movedParent = targetTreeNode.Parent;
				movedParent != null; movedParent = movedParent.Parent)
			{
				if(movedParent == movedTreeNode)
				{
					throw new System.ApplicationException("Cannot move the node.");
				}
			}
			
			try 
			{
				this.ultraTree1.BeginUpdate();
				// Reposition moves the node with its whole subtree into the target's Nodes.
				// Exceptions from here are discarded, so only the circular check reaches the
				// caller.
				movedTreeNode.Reposition(targetTreeNode.Nodes);
				movedTreeNode.BringIntoView();
			}
			catch(System.Exception)
			{
			}
			finally
			{
				this.ultraTree1.EndUpdate();
			}
		}

		/// <summary>
		/// Selects the tree node matching an object passed in from outside and keeps _currentDevice
		/// in step. It is set for a device, cleared for the root or a group, and left as it is for
		/// a List. Any failure, such as a key missing from the tree, leaves the selection
		/// unchanged.
		/// </summary>
		public void SetCurrentSelection(object selection)
		{
			try
			{
				this.ultraTree1.BeginUpdate();
				if(selection is DeviceNode)
				{
					this._currentDevice = (DeviceNode)selection;
					this.ultraTree1.GetNodeByKey(this._currentDevice.Id).Selected = true;
				}
				else if(selection is DeviceRootNode)
				{
					DeviceRootNode drn = (DeviceRootNode)selection;
					this._currentDevice = null;
					RootTreeNode rtn = (RootTreeNode)this.ultraTree1.GetNodeByKey(drn.Id);
					rtn.BringIntoView();
					rtn.Selected = true;
				}
				else if(selection is DeviceGroupNode)
				{
					DeviceGroupNode dgn = (DeviceGroupNode)selection;
					this._currentDevice = null;
					GroupTreeNode gtn = (GroupTreeNode)this.ultraTree1.GetNodeByKey(dgn.Id);
					gtn.BringIntoView();
					gtn.Selected = true;
				}
				else if(selection is List)
				{
					List aList = (List)selection;
					ListTreeNode ltn = (ListTreeNode)this.ultraTree1.GetNodeByKey(
						this._currentDevice.Id + aList.Id);
					//expand the parent node so we can see both
					ltn.Parent.Expanded = true;
					//load the node with the new settings under it
					ltn = (ListTreeNode)this.ultraTree1.GetNodeByKey(
						this._currentDevice.Id + aList.Id);
					// The node is fetched again after expanding its parent, because expanding may
					// populate that level.
					ltn.BringIntoView();
					ltn.Selected = true;
				}
			}
			catch(Exception )
			{
				//don't change selection, just eat the exception
			}
			finally
			{
				this.ultraTree1.EndUpdate();
			}
		}

		/// <summary>
        /// The current device
        /// </summary>
		public DeviceNodeBase CurrentDevice
		{
			// Null while the root or a group is selected. It stays on the owning device while one
			// of that device's list nodes is selected.
			get
			{
				return this._currentDevice;
			}
		}

		#endregion Public Methods

		#region Data Methods
		/// <summary>
		/// Decides whether Cut is enabled in popups. It is true for a selected device that can
		/// export and for a group other than the root. It is false with no selection or for a list
		/// node.
		/// </summary>
		internal bool CanMove()
		{
			UltraTreeNode selected = null;
			if(ultraTree1.SelectedNodes.Count > 0)
			{
				selected = ultraTree1.SelectedNodes[0];
			}
			else
			{
				return false;
			}

			if(selected is DeviceTreeNode)
			{
				if(((DeviceNode)((DeviceTreeNode)selected).Tag).Device.CanExport())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else if(selected is GroupTreeNode && !(selected is RootTreeNode))
			{
				return true;
			}
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copy is disabled in every popup.
        /// </summary>
        internal bool CanCopy()
        {
            return false;
        }

        /// <summary>
        /// True for any selected device, group or root node; false for a list node or no selection.
        /// The clipboard contents are not inspected here.
        /// </summary>
        internal bool CanPaste()
        {
            UltraTreeNode selected = null;
            if (ultraTree1.SelectedNodes.Count > 0)
            {
                selected = ultraTree1.SelectedNodes[0];
            }
            else
            {
                return false;
            }

            if (selected is DeviceTreeNode)
            {
                return true;
            }
            else if (selected is GroupTreeNode || selected is RootTreeNode)
            {
                return true;
            }
            else
            {
                return false;
            }
		}

		/// <summary>
		/// Places the first selected device or group on the clipboard as its key inside a
		/// SelectionData under DATAFORMAT. For a device that can export, the exported file path is
		/// also put in FileDrop. A device that cannot export still gets FileDrop, holding an empty
		/// array. Every path returns false.
		/// </summary>
		internal bool DataToClipboard()
		{
			UltraTreeNode selected = null;
			if(ultraTree1.SelectedNodes.Count > 0)
			{
				selected = ultraTree1.SelectedNodes[0];
			}
			else
			{
				return false;
			}

			SelectionData selData = new SelectionData();
			IDataObject selDataObj = new DataObject();
			ArrayList selSettingsFilenames = new ArrayList();
            if (selected is DeviceTreeNode || selected is GroupTreeNode)
            {
                // Only "key0" is written even when several nodes are selected; Paste and DragDrop
                // read "key0" up to "key(Count-1)".
                selData.Add("key0", ultraTree1.SelectedNodes[0].Key);
                if (selected is DeviceTreeNode)
                {
                    DeviceNode device = (DeviceNode)((DeviceTreeNode)selected).Tag;
                    if (device.Device.CanExport())
                    {
                        selSettingsFilenames.Add(device.Device.Export());
                    }
                    // ToArray(typeof(string)) requires each element, and so Export's result, to be
                    // a string.
                    selDataObj.SetData(DataFormats.FileDrop, (string[])
                        selSettingsFilenames.ToArray(typeof(string)));
                }
                string s = selData.GetObjectData();
                selDataObj.SetData(DATAFORMAT, s);
                // Passing true keeps the data on the clipboard after the application exits.
                Clipboard.SetDataObject(selDataObj, true);
            }
			return false;
		}

		/// <summary>
		/// The target is the first selected node; with no selection this throws
		/// ApplicationException. The node-key format takes priority over FileDrop: a clipboard
		/// holding both is handled as node data, and its files are read only for a device-to-device
		/// transfer.
		/// </summary>
		internal void Paste()
		{
			SelectionData selData = null;
			IDataObject selDataObj = Clipboard.GetDataObject();
			string[] files = null;
			if(selDataObj.GetDataPresent(DATAFORMAT))
			{
				selData = new SelectionData((string)selDataObj.GetData(DATAFORMAT));
			}
			else if(selDataObj.GetDataPresent(DataFormats.FileDrop))
			{
				files = (string[])selDataObj.GetData(DataFormats.FileDrop);
			}
			
			UltraTreeNode target = null;
			if(ultraTree1.SelectedNodes.Count > 0)
			{
				target = ultraTree1.SelectedNodes[0];
			}
			else
			{
				throw new ApplicationException("No target exists");
			}


			DeviceNodeBase targetDeviceNode = null;
			if(target != null && target.Tag is DeviceNodeBase)
			{
				targetDeviceNode = (DeviceNodeBase)target.Tag;
			}
			else
			{
				// Falls back to the root's object when the selected node's Tag is not a
				// DeviceNodeBase, as with a list node whose Tag is a List.
				targetDeviceNode = (DeviceGroupNode)RootTreeNode.GetRootNode().Tag;
			}

			if(selData != null)
			{
				// Each stored key is looked up in the device system. Device onto device means a
				// settings transfer, and the loop stops after it; anything else is a move into the
				// target. For example, pasting device A onto device B asks "Transfer settings from
				// A to B?" and imports A's exported file into B, while pasting A onto group G
				// relocates A into G. An ApplicationException shows a message and skips the
				// remaining keys.
				for(int i = 0; i < selData.Count; i++)
				{
					try
					{
						DeviceNodeBase node = Application.Instance.DeviceSystem.GetNodeByKey(selData["key" + i.ToString()]);
						if(node is DeviceNode && targetDeviceNode is DeviceNode)
						{
							if(selDataObj.GetDataPresent(DataFormats.FileDrop))
							{
								files = (string[])selDataObj.GetData(DataFormats.FileDrop);
							}
							if(files != null && files.Length > 0)
							{
								// Only the first file is transferred, which is the single export
								// DataToClipboard places.
								this.InternalImport((DeviceNode)node, (DeviceNode)targetDeviceNode, files[0]);
							}
							break;
						}

						this.MoveNode(node, targetDeviceNode);
					}
					catch(System.ApplicationException e)
					{
						MessageBox.Show(this, e.Message, "Error", MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						break; //exit out of the loop
					}
				}
			}
			else if(files != null)
			{
				try
				{
					// Only files are present; Import chooses what to do from the target's type.
					this.Import(files, targetDeviceNode);
				}
				catch(ApplicationException e)
				{
					MessageBox.Show(this, e.Message, "Error", MessageBoxButtons.OK,
				        MessageBoxIcon.Error);
				}
			}
		}

		#endregion Data Methods

		#region Infragistics Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds toolTip1, so disposing it here releases the tooltip along with the
			// control.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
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
		#endregion InitializeComponent

		#endregion Infragistics Generated Code

		#region Event Handlers

		/// <summary>
		/// Records the position, then starts a drag once the left button is held and the pointer
		/// has left the box set at mouse down. The drag data is built the same way as in
		/// DataToClipboard. SelectionChanged events are disabled for the length of DoDragDrop,
		/// which returns only when the drag ends. The finally block turns them back on even when
		/// the drag throws.
		/// </summary>
		private void ultraTree1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.treeviewMousePos = new System.Drawing.Point( e.X, e.Y );
			// For example, with a 4x4 DragSize and a mouse down at (100,50), the box covers x 98
			// to 101 and y 48 to 51. Moving to (103,50) leaves it and starts the drag.
			if ((e.Button&MouseButtons.Left) == MouseButtons.Left && 
				_dragBoxFromMouseDown != Rectangle.Empty &&
				!_dragBoxFromMouseDown.Contains(e.X, e.Y))
			{
				UltraTreeNode selected = null;
				if(this.ultraTree1.SelectedNodes.Count == 0)
					return; // its empty after a remove.
				selected = ultraTree1.SelectedNodes[0];
				this._screenOffset = SystemInformation.WorkingArea.Location;
				try
				{
                    ultraTree1.EventManager.SetEnabled( TreeEventIds.SelectionChanged, false );

                    if (selected is DeviceTreeNode || selected is GroupTreeNode)
                    {
                        SelectionData selData = new SelectionData();
                        IDataObject selDataObj = new DataObject();
                        ArrayList selSettingsFilenames = new ArrayList();
                        selData.Add("key0", ultraTree1.SelectedNodes[0].Key);
                        if (selected is DeviceTreeNode)
                        {
                            DeviceNode device = (DeviceNode)((DeviceTreeNode)selected).Tag;
                            if (device.Device.CanExport())
                            {
                                selSettingsFilenames.Add(device.Device.Export());
                            }
                            selDataObj.SetData(DataFormats.FileDrop, (string[])
                                selSettingsFilenames.ToArray(typeof(string)));
                        }
                        string s = selData.GetObjectData();
                        selDataObj.SetData(DATAFORMAT, s);
                        this.ultraTree1.DoDragDrop(selDataObj, DragDropEffects.Move);
                    }
                    else
                    {
                        // A list node is dragged as its key string with no allowed effect, so no
                        // drop target can accept it.
                        this.ultraTree1.DoDragDrop(selected.Key, DragDropEffects.None);
                    }
                }
				catch(Exception )
				{
					//swallow exception if the drag was aborted
				}
				finally
				{
                    ultraTree1.EventManager.SetEnabled( TreeEventIds.SelectionChanged, true );
				}
			}
		}

		/// <summary>
		/// Shows the device's Description when the pointer is over a device node and no popup is
		/// open; otherwise clears the text. The tooltip belongs to the whole tree control, so its
		/// text is swapped as elements are entered.
		/// </summary>
		private void ultraTree1_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			UltraTreeNode node = this.ultraTree1.GetNodeFromPoint( this.treeviewMousePos );
			if((node != null) && (node is DeviceTreeNode) && !_popUpMenuVisible)
			{
				DeviceNode one = (DeviceNode)node.Tag;
				toolTip1.SetToolTip(this.ultraTree1, one.Device.Description);
			}
			else
			{
				toolTip1.SetToolTip(this.ultraTree1, "");
			}
		}

		/// <summary>
		/// Right-button release only. Builds and shows a context menu for the node under the
		/// pointer. Device menus are rebuilt each time, removing and disposing any popup and
		/// buttons with the same keys, so the menu reflects the device's current Tools and
		/// CanExport. Group menus are created once and then extended only with buttons whose keys
		/// are missing. List menus are recreated, but their buttons are reused.
		/// </summary>
		private void ultraTree1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// Clearing the drag box stops a drag from starting before the next mouse down.
				this._dragBoxFromMouseDown = Rectangle.Empty;
                UltraTreeNode node = ultraTree1.GetNodeFromPoint(e.X, e.Y);
                if (node is DeviceTreeNode)
                {
                    DeviceNode device = (DeviceNode)node.Tag;
                    PopupMenuTool pop = null;
                    ButtonTool btn = null;
                    // Tool keys are unique across the whole manager, so an earlier popup with this
                    // Id must be removed before a new one with the same key can be added.
                    if (this._toolManager.Tools.Exists(device.Id))
                    {
                        ToolBase t = this._toolManager.Tools[device.Id];
                        this._toolManager.Tools.Remove(t);
                        t.Dispose();
                    }
                    pop = new PopupMenuTool(device.Id);
                    this._toolManager.Tools.Add(pop);

                    //check for any tools
                    foreach (Tool aTool in device.Tools)
                    {
                        if (this._toolManager.Tools.Exists(device.Id + "_" + aTool.Name))
                        {
                            ToolBase t = this._toolManager.Tools[device.Id + "_" + aTool.Name];
                            this._toolManager.Tools.Remove(t);
                            t.Dispose();
                        }
                        // The button is first registered as a root tool on the manager, and then
                        // an instance is added to the popup by key. The returned instance gets the
                        // caption, handler and tag. For example, device Id "D1" and tool Name
                        // "Calibrate" give the key "D1_Calibrate".
                        btn = new ButtonTool(device.Id + "_" + aTool.Name);
                        this._toolManager.Tools.Add(btn);
                        btn = (ButtonTool)pop.Tools.AddTool(device.Id + "_" + aTool.Name);
                        try
                        {
                            // Only DeviceTool and FirmwareWizardTool buttons get an icon; image
                            // errors are ignored.
                            if (aTool is DeviceTool || aTool is FirmwareWizardTool)
                            {
                                Bitmap ico = (Bitmap)aTool.Icons[IconSize.Small].ToBitmap();
                                ico.MakeTransparent(Color.FromArgb(0, 0, 0));
                                btn.InstanceProps.AppearancesSmall.Appearance.Image = ico;
                            }
                        }
                        catch
                        {
                            //disregard image load errors
                        }

                        btn.InstanceProps.Caption = aTool.Text;
                        // The button is new on every click, so the handler is attached to it
                        // exactly once.
                        btn.ToolClick += this._toolClickEventDelegate;
                        btn.InstanceProps.Tag = aTool;
                    }

                    if (device.Device.CanExport())
                    {
                        if (_toolManager.Tools.Exists("exportTool"))
                        {
                            ToolBase t2 = this._toolManager.Tools["exportTool"];
                            this._toolManager.Tools.Remove(t2);
                            t2.Dispose();
                        }
                        // Export and import use fixed keys, so the manager holds one of each at a
                        // time. Their Tag is the device, which tells the click handler what to
                        // export or import into.
                        btn = new ButtonTool("exportTool");
                        this._toolManager.Tools.Add(btn);
                        btn = (ButtonTool)pop.Tools.AddTool("exportTool");
                        btn.InstanceProps.Caption = "Export...";
                        btn.ToolClick += this._toolClickEventDelegate;
                        // IsFirstInGroup draws a separator above Export, setting it apart from the
                        // device's own tools.
                        btn.InstanceProps.IsFirstInGroup = true;
                        btn.InstanceProps.Tag = device;

                        if (_toolManager.Tools.Exists("importTool"))
                        {
                            ToolBase t3 = this._toolManager.Tools["importTool"];
                            this._toolManager.Tools.Remove(t3);
                            t3.Dispose();
                        }
                        btn = new ButtonTool("importTool");
                        this._toolManager.Tools.Add(btn);
                        btn = (ButtonTool)pop.Tools.AddTool("importTool");
                        btn.InstanceProps.Caption = "Import...";
                        btn.ToolClick += this._toolClickEventDelegate;
                        btn.InstanceProps.Tag = device;

                    }

					this.AppendEditTools(ref pop);
                    
                    // The popup is fetched back from the manager by its key. Its Tag is set to the
                    // tree for the click handlers.
                    pop = (PopupMenuTool)this._toolManager.Tools[device.Id];
                    pop.Tag = this.ultraTree1; // for the event handlers later
					if(pop!= null)
					{
						// The dropdown handler is attached only around ShowPopup and detached when
						// it returns. The closeup handler stays attached until
						// pop_AfterToolCloseup detaches it.
						pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
						pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
						pop.ShowPopup();
						pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
					}
                }
                else if(node is GroupTreeNode || node is RootTreeNode)
                {
                    // The root uses this branch too; its Tag is read as a DeviceGroupNode.
                    DeviceGroupNode deviceGroup = (DeviceGroupNode)node.Tag;
                    PopupMenuTool pop = null;
                    ButtonTool btn = null;
                    // Group popups are created only once and then reused. On later clicks the
                    // existing popup is fetched by key.
                    if (!this._toolManager.Tools.Exists(deviceGroup.Id))
                    {
                        pop = new PopupMenuTool(deviceGroup.Id);
                        this._toolManager.Tools.Add(pop);
                    }
                    else
                    {
                        pop = (PopupMenuTool)this._toolManager.Tools[deviceGroup.Id];
                    }

                    //check for any tools
                    foreach (Tool aTool in deviceGroup.Tools)
                    {
                        // Buttons that already exist keep their caption, tag and handler, so later
                        // clicks do not subscribe the handler again.
                        if (!this._toolManager.Tools.Exists(deviceGroup.Id + "_" + aTool.Name))
                        {
                            btn = new ButtonTool(deviceGroup.Id + "_" + aTool.Name);
                            this._toolManager.Tools.Add(btn);
                            btn = (ButtonTool)pop.Tools.AddTool(deviceGroup.Id + "_" + aTool.Name);
                            btn.InstanceProps.Caption = aTool.Text;
                            btn.ToolClick += this._toolClickEventDelegate;
                            btn.InstanceProps.Tag = aTool;
                        }
                        pop = (PopupMenuTool)this._toolManager.Tools[deviceGroup.Id];
                        pop.Tag = this.ultraTree1; // for the event handlers later
                    }

					this.AppendEditTools(ref pop);
					if(pop!= null)
					{
						pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
						pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
						pop.ShowPopup();
						pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
					}
                }
                else if (node is ListTreeNode)
                {
                    // The popup key is device Id plus list Id, the same as the list tree node's
                    // key.
                    ListTreeNode lNode = (ListTreeNode)node;
                    DeviceNode device = (DeviceNode)lNode.GetParentDevice().Tag;
                    List aList = (List)node.Tag;
                    PopupMenuTool pop = null;
                    ButtonTool btn = null;
                    //remove any pre-existing toolbar elements
                    if (this._toolManager.Tools.Exists(device.Id + aList.Id))
                    {
                        this._toolManager.Tools.Remove(
                            this._toolManager.Tools[device.Id + aList.Id]);
                    }
                    pop = new PopupMenuTool(device.Id + aList.Id);
                    this._toolManager.Tools.Add(pop);

                    //check for any tools
                    foreach (Tool aTool in aList.Tools)
                    {
                        // Button keys join device Id, list Id and tool Name with underscores.
                        // Existing buttons are reused with a fresh caption and Tag, and ToolClick
                        // is attached only when a button is created, so it is never subscribed
                        // twice.
                        string btnName = device.Id + "_" + aList.Id + "_" + aTool.Name;
                        if (this._toolManager.Tools.Exists(btnName))
                        {
                            btn = (ButtonTool)this._toolManager.Tools[btnName];
                            btn = (ButtonTool)pop.Tools.AddTool(btnName);
                            btn.InstanceProps.Caption = aTool.Text;
                            btn.InstanceProps.Tag = aTool;
                            pop = (PopupMenuTool)this._toolManager.Tools[device.Id + aList.Id];
                            pop.Tag = this.ultraTree1; // for the event handlers later
                        }
                        else
                        {
                            btn = new ButtonTool(btnName);
                            this._toolManager.Tools.Add(btn);
                            btn = (ButtonTool)pop.Tools.AddTool(btnName);
                            btn.InstanceProps.Caption = aTool.Text;
                            btn.ToolClick += this._toolClickEventDelegate;
                            btn.InstanceProps.Tag = aTool;
                            pop = (PopupMenuTool)this._toolManager.Tools[device.Id + aList.Id];
                            pop.Tag = this.ultraTree1; // for the event handlers later
                        }
                    }
                    if (pop != null)
                    {
                        pop.AfterToolDropdown += new ToolDropdownEventHandler(pop_AfterToolDropdown);
                        pop.AfterToolCloseup += new ToolDropdownEventHandler(pop_AfterToolCloseup);
                        // The menu is shown only when it holds at least one tool; list menus get
                        // no Cut, Copy or Paste.
                        if (pop.Tools.Count > 0)
                        {
                            pop.ShowPopup();
                        }
                        pop.AfterToolDropdown -= new ToolDropdownEventHandler(pop_AfterToolDropdown);
                    }
                }
			}
		}

		/// <summary>
		/// Adds the Cut, Copy and Paste tools by the keys "btnCut", "btnCopy" and "btnPaste" when
		/// the popup lacks them; otherwise it only updates whether they are enabled. Tools with
		/// these keys must already exist in the toolbars manager for AddTool to find them. Enabled
		/// is computed from the current selection, which MouseDown has just moved to the
		/// right-clicked node. SharedProps apply to every instance of a tool, so this also changes
		/// any other menu that shows it.
		/// </summary>
		private void AppendEditTools(ref PopupMenuTool pop)
		{
			ButtonTool btn = null;

			if(!pop.Tools.Exists("btnCut"))
			{
				btn = (ButtonTool)pop.Tools.AddTool("btnCut");
				btn.InstanceProps.IsFirstInGroup = true;
				btn.SharedProps.Enabled = this.CanMove();
			}
			else
			{
				pop.Tools["btnCut"].SharedProps.Enabled = this.CanMove();
			}

            if (!pop.Tools.Exists("btnCopy"))
            {
                btn = (ButtonTool)pop.Tools.AddTool("btnCopy");
                btn.SharedProps.Enabled = this.CanCopy();
            }
            else
            {
                pop.Tools["btnCopy"].SharedProps.Enabled = this.CanCopy();
            }

            if (!pop.Tools.Exists("btnPaste"))
            {
                btn = (ButtonTool)pop.Tools.AddTool("btnPaste");
                btn.SharedProps.Enabled = this.CanPaste();
            }
            else
            {
                pop.Tools["btnPaste"].SharedProps.Enabled = this.CanPaste();
            }
		}

		/// <summary>
		/// A press of any button selects the node under the pointer, right clicks included. That is
		/// what lets CanMove and CanPaste judge the node that was right-clicked.
		/// </summary>
		private void ultraTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//need more information for drag drop
			UltraTreeNode node = this.ultraTree1.GetNodeFromPoint(e.X, e.Y);
			if(node != null)
			{
				node.Selected = true;
			}

			// Remember the point where the mouse down occurred. 
			// The DragSize indicates the size that the mouse can move 
			// before a drag event should be started.                
			if(node != null)
			{
				Size dragSize = SystemInformation.DragSize;    
				// The box has DragSize and is centred on the press. For a 4x4 DragSize at (100,50)
				// it starts at (98,48).
				this._dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width/2),
					e.Y - (dragSize.Height/2)),dragSize);
			}
			else 
				this._dragBoxFromMouseDown = Rectangle.Empty;

		}
	
		/// <summary>
		/// Makes the newly selected node active and passes it to UpdateSelection. If that throws,
		/// for example when there is no new selection, it falls back to the first top-level node. A
		/// failure in the fallback propagates.
		/// </summary>
		private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			try
			{
				ultraTree1.BeginUpdate();
				// don't exit the control after they select a device
				ultraTree1.ActiveNode = e.NewSelections[0];
				UpdateSelection(e.NewSelections[0]);
			}
			catch
			{
				try
				{
					UpdateSelection(ultraTree1.Nodes[0]);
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

		/// <summary>
		/// For a device, group or root node, it sets _currentDevice (only for a device), fills the
		/// device's lists on first selection, and raises OnSelectionChanged with the Tag. For a
		/// list node, it finds the owning device and raises OnCurrentDeviceChanged only when that
		/// device differs from the current one, then raises OnSelectionChanged with the List. With
		/// no OnSelectionChanged subscriber, selecting a list node does nothing, and _currentDevice
		/// is not updated either.
		/// </summary>
		private void UpdateSelection(UltraTreeNode treeNode)
		{
			if(treeNode is DeviceTreeNode || treeNode is GroupTreeNode || treeNode is RootTreeNode)
			{
				DeviceNodeBase node;
				node = (DeviceNodeBase)treeNode.Tag;
                if (node is DeviceNode)
                {
                    this._currentDevice = (DeviceNode)node;
                    // Populating here makes a device's lists appear as soon as the device is
                    // selected, not only when it is expanded.
                    if (!treeNode.HasNodes)
                    {
                        this.PopulateNextLevel(treeNode);
                    }
                }
                else
                {
                    this._currentDevice = null;
                }
                if (this.OnSelectionChanged != null)
                {
                    this.OnSelectionChanged(this,
                        new SelectionChangedEventArgs(node));
                }
			}
			else if(treeNode is ListTreeNode &&
				this.OnSelectionChanged != null)
			{
				ListTreeNode item = (ListTreeNode)treeNode;
				UltraTreeNode foo = item.Parent;
				// Climbs parents until it reaches the DeviceTreeNode that every list node sits
				// under.
				while(foo == null || (!(foo is DeviceTreeNode)))
				{
					foo = foo.Parent;
				}
				// For example, moving from a list of device A to a list of device B raises
				// OnCurrentDeviceChanged once, with B. Picking another list of B afterwards raises
				// only OnSelectionChanged.
				if(!((DeviceNode)foo.Tag).Equals(this._currentDevice))
				{
					this._currentDevice = (DeviceNode)foo.Tag;
					if(this.OnCurrentDeviceChanged != null)
					{
						this.OnCurrentDeviceChanged(this,
							new CurrentDeviceChangedEventArgs(this._currentDevice));
					}
				}
                this.OnSelectionChanged(this,
                    new SelectionChangedEventArgs(item.Tag));
			}
		}

		/// <summary>
		/// Writes the edited label into the object's Name. This is the path by which in-place edits
		/// started from node_RenameRequest or AddSelectEdit reach the device system.
		/// </summary>
		private void ultraTree1_AfterLabelEdit(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			DeviceNodeBase foo = null;
			foo = (DeviceNodeBase)e.TreeNode.Tag;
			
			foo.Name = e.TreeNode.Text;

		}

		/// <summary>
		/// Fills a node's children the first time it is expanded. A node that already has children
		/// is left as it is; Refresh handles later changes.
		/// </summary>
		private void ultraTree1_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			try 
			{
				ultraTree1.BeginUpdate();
				if(e.TreeNode.HasNodes == false)
					PopulateNextLevel(e.TreeNode);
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
		/// Gives a device node a ListTreeNode for each of its Device.Lists, and gives a list node
		/// one for each child that is a List; other child items get no node. It recurses into every
		/// list with Count above zero, so the whole subtree below a device is built at once. Nodes
		/// already present under the same key are reused: their Tag, text and icon are updated and
		/// they are marked valid, which keeps them through Refresh's sweep. New nodes are added
		/// without touching Valid.
		/// </summary>
		private void PopulateNextLevel(UltraTreeNode treeNode)
		{
			if(treeNode is DeviceTreeNode)
			{
				DeviceTreeNode device = (DeviceTreeNode)treeNode;
				DeviceNode node = (DeviceNode)treeNode.Tag;

				if(node.Device.Lists.Length > 0)
				{
					foreach(List aList in node.Device.Lists)
					{
						UltraTreeNode n =
							ultraTree1.GetNodeByKey(device.Key + aList.Id);
						ListTreeNode newTreeNode = null;
						if(n != null)
						{
							n.Tag = aList;
							newTreeNode = (ListTreeNode)n;
							newTreeNode.Text = aList.Text;
							// Old images are cleared before the icon is added again, so repeated
							// refreshes do not stack icons.
							newTreeNode.LeftImages.Clear();
							try 
							{
								Bitmap bit = (Bitmap)aList.Icons[IconSize.Small].ToBitmap();
								bit.MakeTransparent(Color.FromArgb(0,0,0));
								newTreeNode.LeftImages.Add((Bitmap)bit);
							}
							catch(Exception)
							{
								//eat the exception, just don't show the icon
							}
							newTreeNode.Valid = true;
						}
						else
						{
							newTreeNode = new ListTreeNode();
							newTreeNode.Text = aList.Text;
							newTreeNode.Tag = aList;
							try 
							{
								Bitmap bit = (Bitmap)aList.Icons[IconSize.Small].ToBitmap();
								bit.MakeTransparent(Color.FromArgb(0,0,0));
								newTreeNode.LeftImages.Add((Bitmap)bit);
							}
							catch(Exception)
							{
								//eat the exception, just don't show the icon
							}
							// Always shows the indicator, since deeper lists may be added on a
							// later refresh.
							newTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
							newTreeNode.Key = device.Key + aList.Id;
							treeNode.Nodes.Add(newTreeNode);
						}

						if(aList.Count > 0)
							PopulateNextLevel(newTreeNode);
					}
				}
			}
			else if(treeNode is ListTreeNode)
			{
				List node = (List)treeNode.Tag;
				DeviceTreeNode parent = ((ListTreeNode)treeNode).GetParentDevice();
				if(node.Count > 0)
				{
					foreach(Quabedor.DeviceSystem.IList child in node)
					{
						if(child is List)
						{
							ListTreeNode newTreeNode = null;
							List childInfo = (List)child;
							// The key uses the device's key, not the parent list's, matching the
							// scheme used one level up.
							UltraTreeNode n =
								ultraTree1.GetNodeByKey(parent.Key + childInfo.Id);
							if(n != null)
							{
								n.Tag = child;	// use it to write out the value later;
								newTreeNode = (ListTreeNode)n;
								newTreeNode.Text = child.Text;
								newTreeNode.LeftImages.Clear();
								try 
								{
									Bitmap bit = (Bitmap)child.Icons[IconSize.Small].ToBitmap();
									bit.MakeTransparent(Color.FromArgb(0,0,0));
									newTreeNode.LeftImages.Add((Bitmap)bit);
								}
								catch(Exception)
								{
									//swallow the exception.
								}
								newTreeNode.Valid = true;
							}
							else
							{
								newTreeNode = new ListTreeNode();
								newTreeNode.Text = child.Text;
								newTreeNode.Tag = child; // use it to write out the value later;							
								newTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
								try 
								{
									Bitmap bit = (Bitmap)child.Icons[IconSize.Small].ToBitmap();
									bit.MakeTransparent(Color.FromArgb(0,0,0));
									newTreeNode.LeftImages.Add((Bitmap)bit);
								}
								catch(Exception)
								{
									//swallow the exception
								}
								newTreeNode.Key = parent.Key + childInfo.Id;
								treeNode.Nodes.Add(newTreeNode);
							}
							if(childInfo.Count > 0)
							{
								PopulateNextLevel(newTreeNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects the list nodes below the device, parents before their children, and reverses
		/// the order so children come first. It then removes and disposes each node still marked
		/// invalid after PopulateNextLevel. This is the last step of Refresh.
		/// </summary>
		private void RemoveInvalidListNodes(DeviceTreeNode device)
		{
			ArrayList nodes = new ArrayList();
			foreach(UltraTreeNode node in device.Nodes)
			{
				if(node is ListTreeNode)
				{
					nodes.AddRange(GetListNodes((ListTreeNode)node));
				}
			}
            nodes.Reverse();

			foreach(ListTreeNode sn in nodes)
			{
				if(sn.Valid == false)
				{
					sn.Remove();
					sn.Dispose();
				}
			}
		}

		/// <summary>
		/// First step of Refresh: marks every list node below the device invalid, so that only
		/// nodes PopulateNextLevel revisits survive the sweep.
		/// </summary>
		private void InvalidateListNodes(DeviceTreeNode device)
		{
			ArrayList nodes = new ArrayList();
			foreach(UltraTreeNode node in device.Nodes)
			{
				if(node is ListTreeNode)
				{
					nodes.AddRange(GetListNodes((ListTreeNode)node));
				}
			}

			foreach(ListTreeNode sn in nodes)
			{
				sn.Valid = false;
			}
		}

		/// <summary>
		/// Returns the given list node followed by its list-node descendants, each parent placed
		/// before its children; child nodes that are not list nodes are skipped.
		/// </summary>
		private ListTreeNode[] GetListNodes(ListTreeNode list)
		{
			ArrayList nodes = new ArrayList();
			nodes.Add(list);
			foreach(UltraTreeNode node in list.Nodes)
			{
				if(node is ListTreeNode)
				{
					nodes.Add(node);
					if(node.Nodes.Count > 0)
					{
						nodes.AddRange(
							GetListNodes((ListTreeNode)node));
					}
				}
			}
			return (ListTreeNode[])nodes.ToArray(typeof(ListTreeNode));
		}

		/// <summary>
		/// Dims the active node to control colours when focus leaves the tree. With HideSelection
		/// off, the active node stays visible without looking focused.
		/// </summary>
		private void ultraTree1_Leave(object sender, System.EventArgs e)
		{
			this.ultraTree1.Override.ActiveNodeAppearance.BackColor =
				Color.FromKnownColor(SystemColors.Control.ToKnownColor());
			this.ultraTree1.Override.ActiveNodeAppearance.ForeColor =
				Color.FromKnownColor(SystemColors.ControlText.ToKnownColor());
		}

		/// <summary>
		/// Restores highlight colours for the active node while the tree has focus.
		/// </summary>
		private void ultraTree1_Enter(object sender, System.EventArgs e)
		{
			this.ultraTree1.Override.ActiveNodeAppearance.BackColor =
				Color.FromKnownColor(SystemColors.Highlight.ToKnownColor());
			this.ultraTree1.Override.ActiveNodeAppearance.ForeColor =
				Color.FromKnownColor(SystemColors.HighlightText.ToKnownColor());
		}

		private void ultraTree1_BeforeDelete(object sender, 
			Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
		{
		}

		private void ultraTree1_QueryContinueDrag(object sender, 
			System.Windows.Forms.QueryContinueDragEventArgs e)
		{
		}

		/// <summary>
		/// Makes the same decisions as Paste, but the target is the node under the drop point.
		/// Dropping on empty space or on a list node falls back to the root's object. Nothing
		/// happens unless DragOver chose Copy or Move.
		/// </summary>
		private void ultraTree1_DragDrop(object sender, 
			System.Windows.Forms.DragEventArgs e)
		{
			SelectionData selData = null;
			string[] files = null;
			if(e.Data.GetDataPresent(DATAFORMAT))
			{
				selData = new SelectionData((string)e.Data.GetData(DATAFORMAT));
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				files = (string[])e.Data.GetData(DataFormats.FileDrop);
			}

			// Drag event coordinates are in screen space and need converting before hit testing.
			Point p = this.ultraTree1.PointToClient(new Point(e.X, e.Y));
			UltraTreeNode node = ultraTree1.GetNodeFromPoint(p);

			DeviceNodeBase targetDeviceNode = null;
			if(node != null && node.Tag is DeviceNodeBase)
			{
				targetDeviceNode = (DeviceNodeBase)node.Tag;
			}
			else
			{
				targetDeviceNode = (DeviceGroupNode)RootTreeNode.GetRootNode().Tag;
			}

			if(e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move)
			{
				if(selData != null)
				{
					for(int i = 0; i < selData.Count; i++)
					{
						try
						{
							DeviceNodeBase foo = Application.Instance.DeviceSystem.GetNodeByKey(selData["key" + i.ToString()]);
							if(foo is DeviceNode && targetDeviceNode is DeviceNode)
							{
								if(e.Data.GetDataPresent(DataFormats.FileDrop))
								{
									files = (string[])e.Data.GetData(DataFormats.FileDrop);
								}
								if(files != null && files.Length > 0)
								{
									this.InternalImport((DeviceNode)foo, (DeviceNode)targetDeviceNode, files[0]);
								}
								break;
							}

							this.MoveNode(foo, targetDeviceNode);
						}
						catch(System.ApplicationException ex)
						{
							MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							break; //exit out of the loop
						}
					}
				}
				else if(files != null)
				{
					try
					{
						this.Import(files, targetDeviceNode);
					}
					catch(ApplicationException ex)
					{
						MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Checks a requested move and asks the source object to relocate itself into the target's
		/// Nodes. A null source shows a message and returns. A target equal to the source or to the
		/// source's current parent throws "The source and destination are same". A target inside
		/// the source's subtree throws "Cannot move the node". The root is never moved, and a
		/// device target leads to no move. For example, dropping group G onto its own subgroup H
		/// reaches G when walking up from H and throws.
		/// </summary>
		private void MoveNode(DeviceNodeBase node, DeviceNodeBase targetNode)
		{
			if(node == null)
			{
				MessageBox.Show(this, "Can not move node: can not find the source node", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			UltraTreeNode movedTreeNode = this.ultraTree1.GetNodeByKey(node.Id);
			UltraTreeNode targetTreeNode = this.ultraTree1.GetNodeByKey(targetNode.Id);
			if(node == targetNode)
			{
				throw new System.ApplicationException("The source and destination are same."); 
			}
			if(node.Parent == targetNode)
			{
				throw new System.ApplicationException("The source and destination are same."); 
			}
			// check for circular move, an exception will be thrown if the target is a
			// child of the source node
			for(UltraTreeNode movedParent = targetTreeNode.Parent;
				movedParent != null; movedParent = movedParent.Parent)
			{
				if(movedParent == movedTreeNode)
				{
					throw new System.ApplicationException("Cannot move the node.");
				}
			}

			//do the move
			if(targetNode is DeviceGroupNode && !(node is DeviceRootNode))
			{
				DeviceGroupNode dgn = (DeviceGroupNode)targetNode;
				if(node.Id != dgn.Id)
				{
					node.Relocate(dgn.Nodes);
				}
			}
			else if(targetNode is DeviceRootNode && !(node is DeviceRootNode))
			{
				DeviceRootNode drn = (DeviceRootNode)targetNode;
				if(node.Id != drn.Id)
				{
					node.Relocate(drn.Nodes);
				}
			}
		}

		/// <summary>
		/// For a group or root target, every file goes to the device system's Import, whichever
		/// group was the target. For a device target, only the first file the device accepts is
		/// offered, after a confirmation, and the loop stops after that answer whether it was Yes
		/// or No. For example, dropping three files on a device that accepts only the second asks
		/// once, about the second.
		/// </summary>
		private void Import(string[] files, DeviceNodeBase targetNode)
		{
			if(files != null)
			{
				if(targetNode is DeviceRootNode)
				{
					Application.Instance.DeviceSystem.Import(files); 
				}
				else if(targetNode is DeviceGroupNode)
				{
					Application.Instance.DeviceSystem.Import(files);
				}
				else if(targetNode is DeviceNode)
				{
					DeviceNode device = (DeviceNode)targetNode;
					foreach(string file in files)
					{
						if(device.Device.CanImport(file))
						{
							if(MessageBox.Show(this, string.Format(
								"Import settings from {0} to {1}?",
								file, device.Name), 
								"Confirm import", MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								device.Device.Import(file);
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies settings between two devices by importing the source's exported file into the
		/// target after a confirmation. Nothing happens when the target is null, is the source
		/// itself, or cannot import the file.
		/// </summary>
		private void InternalImport(
			DeviceNode node,
			DeviceNode targetNode,
			string file)
		{
			if(targetNode != null && node != targetNode)
			{
				if(targetNode.Device.CanImport(file))
				{
					if(MessageBox.Show(this, string.Format("Transfer settings from {1} to {0}?",
						targetNode.Name, node.Name), "Confirm transfer", 
						MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						targetNode.Device.Import(file);
					}
				}
			}
		}

		/// <summary>
		/// Chooses the drop effect. Over a group, the root, a list node or empty space, node data
		/// gives Move and files give Copy. Over a device the effect is always Move. Otherwise the
		/// effect is not assigned here.
		/// </summary>
		private void ultraTree1_DragOver(object sender, 
			System.Windows.Forms.DragEventArgs e)
		{
			Point p = this.ultraTree1.PointToClient(new Point(e.X, e.Y));
			UltraTreeNode node = ultraTree1.GetNodeFromPoint(p);

			if(node is GroupTreeNode)
			{
				if(e.Data.GetDataPresent(DATAFORMAT))
				{
					e.Effect = DragDropEffects.Move;
					return;
				}
				else if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
			else if(node is RootTreeNode)
			{
				if(e.Data.GetDataPresent(DATAFORMAT))
				{
					e.Effect = DragDropEffects.Move;
					return;
				}
				else if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
			else if(node is DeviceTreeNode)
			{
				DeviceNode foo = (DeviceNode)node.Tag;
				// Missing FileDrop data is treated as an empty file list, and it ends
				// with Move whatever the import check says, so a node drag over a device is also
				// reported as a move.
				string[] allFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				if(allFiles == null) allFiles = new string[0];
				foreach(string file in allFiles)
				{
					if(foo.Device.CanImport(file))
					{
					}
					break; 
				}
				e.Effect = DragDropEffects.Move;
				return;
			}
			else if(e.Data.GetDataPresent(DATAFORMAT))
			{
				e.Effect = DragDropEffects.Move;
				return;
			}
			else if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
		}

		

		/// <summary>
		/// While the flag is set, MouseEnterElement shows no device tooltips.
		/// </summary>
		private void pop_AfterToolDropdown(object sender, ToolDropdownEventArgs e)
		{
			this._popUpMenuVisible = true;
		}

		private void pop_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			this._popUpMenuVisible = false;
			// The closeup handler unsubscribes itself on every closeup, since it is attached
			// again on each right click. Each call only clears the visible flag.
			e.Tool.AfterToolCloseup -= new ToolDropdownEventHandler(pop_AfterToolCloseup);
		}

#region public event handlers

        /// <summary>
        /// Raised with the device-system object behind the new selection: a DeviceNodeBase, or a
        /// List for a list node.
        /// </summary>
        internal event MainForm.SelectionChangedHandler OnSelectionChanged;

		/// <summary>
		/// Raised only when a list node of a different device is selected. Selecting a device node
		/// directly changes _currentDevice without raising it.
		/// </summary>
		internal event MainForm.CurrentDeviceChangedHandler OnCurrentDeviceChanged;

#endregion

		/// <summary>
		/// Clears the shared tooltip text once the pointer leaves an element.
		/// </summary>
		private void ultraTree1_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			toolTip1.SetToolTip(this.ultraTree1, "");
		}

        /// <summary>
        /// Handles rename requests from objects subscribed in Add. It acts only when the request's
        /// Origin is this control and the node allows renaming. It then focuses the tree, selects
        /// the node and starts an in-place edit, whose result reaches Name through AfterLabelEdit.
        /// </summary>
        private void node_RenameRequest(object sender, RenameEventArgs e)
        {
            if (e.Origin == this && e.Node.CanRename()) // don't respond for ourselves
            {
                this.ActiveControl = this.ultraTree1; //probably a better way to do this
                UltraTreeNode ltn = this.ultraTree1.GetNodeByKey(e.Node.Id);
                ltn.Selected = true;
                ltn.BeginEdit();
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
			// Only the Delete key itself starts the removal.
			if(e.KeyCode == Keys.Delete && ultraTree1.SelectedNodes.Count > 0)
			{
                // After a Yes, a device is passed to RemoveDevice and a group to RemoveGroup on
                // the device system. If the root is selected, the handler returns without deleting
                // anything.
                foreach (UltraTreeNode selected in this.ultraTree1.SelectedNodes)
                {
                    if (selected.Tag is DeviceNodeBase)
                    {
                        DeviceNodeBase base1 = (DeviceNodeBase)this.ultraTree1.SelectedNodes[0].Tag;
                        if (base1 is DeviceRootNode)
                        {
                            return;
                        }
                        else
                        {
                            if (MessageBox.Show(this,
                                String.Format("Are you sure you want to delete {0}?", base1.Name),
                                "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (base1 is DeviceNode)
                                {
                                    Application.Instance.DeviceSystem.RemoveDevice(
                                        (DeviceNode)base1);
                                }
                                else if (base1 is DeviceGroupNode)
                                {
                                    Application.Instance.DeviceSystem.RemoveGroup(
                                        (DeviceGroupNode)base1);
                                }
                            }
                        }
                    }
                }
            }
		}
        #endregion Event Handlers
	}
}
