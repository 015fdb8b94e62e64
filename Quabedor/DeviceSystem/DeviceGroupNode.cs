/*
 * Represents a group in the device tree: it owns a child collection of DeviceNode and
 * DeviceGroupNode entries, created on first use, and takes its display name from an attached
 * Group. The XML constructor and GetObjectData mirror each other, reading and writing nested
 * <Group Id> and <Device Id> elements recursively. A move goes through EvaluateMove, which rejects
 * dropping a group into itself or into one of its descendants. Relocate then fires the static
 * before-move and after-move handlers around the detach and attach.
 */
using System;
using System.Xml;
using Quabedor.Tools;
using Quabedor.Shared.AppCfg;

namespace Quabedor.DeviceSystem
{
	public class DeviceGroupNode : DeviceNodeBase
	{
		#region Private Members
		private Group _group;
		private DeviceNodeCollection _nodes;
		private static DeviceNodeCollection _allNodes = new DeviceNodeCollection(null);
		private bool _disposed;
		#endregion

		#region Constructors
		public DeviceGroupNode(string id, DeviceNodeBase parent) : base(id, parent)
		{
			InitTools();
		}
		protected DeviceGroupNode()
		{}
		/// <summary>
		/// FirstChild is the element itself because GetObjectData emits no XML declaration.
		/// Children get this node as their parent while being built, and Deserialize sets this
		/// node's own ParentNode afterward. Nodes.Add invokes the static NodeAddedDelegate, so that
		/// delegate must be assigned before a tree is loaded.
		/// </summary>
		internal DeviceGroupNode(string data) : base(data)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(data);
			this.Id = doc.FirstChild.Attributes["Id"].Value;
			foreach(XmlNode node in doc.FirstChild.ChildNodes)
			{
				if (node.Name == "Device")
				{
					DeviceNode dn = DeviceNode.Deserialize(node.OuterXml, this);
					this.Nodes.Add(dn);
				}
				else if (node.Name == "Group")
				{
					DeviceGroupNode dn = DeviceGroupNode.Deserialize(node.OuterXml, this);
					this.Nodes.Add(dn);
				}
			}
			InitTools();
		}

		private void InitTools()
		{
		}

		public static DeviceGroupNode Deserialize(string data, DeviceGroupNode parent)
		{
			DeviceGroupNode node = new DeviceGroupNode(data);
			node.ParentNode = parent;
			return node;
		}
		#endregion

		#region Public properties
		public Group Group		{get {return _group;}		}
		/// <summary>
		/// The Group is attached after construction; until then, the Name setter does nothing.
		/// </summary>
		internal void SetGroup(Group group) {_group = group;}
		/// <summary>
		/// Gets & Sets the name of the group.
		/// </summary>
		public override string Name
		{
			get {return _group.Text;}
			set
			{
				if (_group != null)
				{
					_group.Text = value;
				}
			}
		}
		/// <summary>
		/// Returns true if the group can be renamed.
		/// </summary>
		/// <returns></returns>
		public override bool CanRename()
		{
			return true;
		}
		/// <summary>
		/// Gets & sets the parent node of this group.
		/// </summary>
		public DeviceGroupNode ParentNode
		{
			get
			{
				return (DeviceGroupNode)base.ParentNode;
			}
			set {base.ParentNode = value;}
		}
		/// <summary>
		/// Gets the root node of this group.
		/// </summary>
		public virtual DeviceRootNode RootNode
		{
			get
			{
				// Recurses up through the parents until it reaches a DeviceRootNode, which returns
				// itself.
				return ParentNode.RootNode;
			}
		}
		/// <summary>
		/// Gets the set of tools available for this group.
		/// </summary>
		public override ToolCollection Tools
		{
			get
			{
				// return all the base tools followed by any additional tools
				ToolCollection coll = ToolCollection.Combine(NodeTools);
                // A new RenameTool is built on each read and bound to Rename, which raises
                // RenameRequest through FireRenameRequest.
                RenameTool rename = new RenameTool("Rename",
                    Globals.GetString("MainPage_Menu_Rename"), "Rename group", this.Rename);
				coll.Add(rename.Id, rename);
				return coll;
			}
		}
		#endregion

		#region Internal Methods
		internal override bool IsMovable()
		{
			return _group.IsMovable();
		}

		internal override bool EvaluateMove(DeviceNodeBase node)
		{
			// Walks from this group up to the root, and refuses the move if node is this group or
			// any of its ancestors. Example: in Root > A > B, B.EvaluateMove(A) visits B, then A,
			// finds a match and returns false.
			for (DeviceGroupNode p = this; p != null; p = p.ParentNode)
			{
				if (p == node)
					return false;
			}
			return true;
		}

		public override void Relocate(DeviceNodeCollection nodes)
		{
			DeviceNodeBase.BeforeNodeMove(this, new BeforeNodeMoveEventArgs(this));

			// we know that evaluatemove returned true: so we can just proceed.
			ParentNode.Nodes.Remove(this);
			// Removal from the old parent's collection needs the old ParentNode, so ParentNode is
			// reassigned only afterward. nodes.Parent must be a DeviceGroupNode, and a
			// DeviceRootNode qualifies.
			nodes.Add(this);
			ParentNode = (DeviceGroupNode)nodes.Parent;

			DeviceNodeBase.NodeMoved(this, new NodeMovedEventArgs(this));
		}

		public virtual DeviceNodeCollection Nodes
		{
			get
			{
				if (_nodes == null)
				{
					// Created on first access with this group as the collection's Parent, which
					// Relocate later reads back.
					_nodes = new DeviceNodeCollection(this);
				}
				return _nodes;
			}
		}
		#endregion

		#region Private Methods
		private void Rename(object sender, DeviceNodeBase node)
		{
			this.FireRenameRequest(sender);
		}

		#endregion

		#region Friend Methods
		internal void RemoveChild(DeviceNodeBase node)
		{
			Nodes.Remove(node);
		}
		internal override string GetObjectData()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement node = doc.CreateElement("Group");
			doc.AppendChild(node);
			XmlAttribute attr = doc.CreateAttribute("Id");
			attr.Value = this.Id;
			node.Attributes.Append(attr);

			foreach (DeviceNodeBase n in this.Nodes)
			{
				if (n is DeviceGroupNode)
				{
					DeviceGroupNode group = (DeviceGroupNode) n;
					string retval = group.GetObjectData();
					// Setting InnerXml re-parses the accumulated markup, so each child's XML must
					// be well formed on its own; Device children emit only their Id.
					node.InnerXml += retval;
				}
				if (n is DeviceNode)
				{
					DeviceNode device = (DeviceNode)n;
					string retval = device.GetObjectData();
					node.InnerXml += retval;
				}
			}
			return doc.OuterXml;
		}
		#endregion

		#region IDisposable Members
		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					if (_nodes != null)
					{
						// DeviceNodeCollection.Dispose only drops its own references, so the child
						// nodes themselves are not disposed here.
						@_nodes.Dispose();
						_nodes = null;
					}
					if (_group != null)
					{
						_group = null;
					}
					// Calls DeviceNodeBase's Dispose directly, which clears the parent and tool
					// references.
					base.Dispose();
				}
			}
			_disposed=true;
		}
		~DeviceGroupNode()
		{
			Dispose(false);
		}
		#endregion
	}
}
