/*
 * Represents a group in the device tree: it owns a lazily created child collection of devices and
 * groups, takes its name from an attached Group, and can be moved or renamed. The internal
 * constructor rebuilds it from XML, recursing through Deserialize for each child, and
 * GetObjectData writes the same shape back, so the two must stay in step.
 */
using System;
using System.Xml;

namespace Quabedor.DeviceSystem
{
	public class DeviceGroupNode : DeviceNodeBase
	{
		private Group					_group;
		private DeviceNodeCollection	_nodes;
		private bool					_disposed = false;
		
		public DeviceGroupNode(string id, DeviceNodeBase parent) : base(id, parent)
		{
			InitTools();
		}
		
		protected DeviceGroupNode()
		{
			
		}

		internal DeviceGroupNode(string data) : base(data)
		{
			// Reads the Id from the first node of the document, then that node's Device and Group
			// children in order; elements with other names are skipped.
			System.Xml.XmlDocument mTempXML = new System.Xml.XmlDocument();
			mTempXML.LoadXml(data);
			Id = mTempXML.FirstChild.Attributes["Id"].Value;

			foreach(System.Xml.XmlNode n in mTempXML.FirstChild.ChildNodes)
			{
				if(n.Name == "Device")
				{
					// Deserialize sets this group as the child's parent before the child is added.
					DeviceNode node = DeviceNode.Deserialize(n.OuterXml, this);
					Nodes.Add(node);
				}
				else if (n.Name == "Group")
				{
					DeviceGroupNode node = Deserialize(n.OuterXml, this);
					Nodes.Add(node);
				}
			}
			InitTools();
		}

		private void InitTools()
		{
			
		}

		
		public static DeviceGroupNode Deserialize(string data, DeviceGroupNode parent)
		{
			DeviceGroupNode p = new DeviceGroupNode(data);
			p.ParentNode = parent;
			return p;
		}


		public Group Group
		{
			get {return _group;}
		}

		internal void SetGroup(Group group)
		{
			_group = group;
		}


		public override string Name
		{
			get
			{
				// Reads the attached group's text; the setter ignores writes while no group is
				// attached.
				return _group.Text;
			}
			set
			{
				if (_group != null)
					_group.Text = value;
			}
		}

		public override bool CanRename()
		{
			return true;
		}

		public DeviceGroupNode ParentNode
		{
			get 
			{
				return (DeviceGroupNode)base.ParentNode;
			}
			set {base.ParentNode = value;}
		}

		public virtual DeviceRootNode RootNode
		{
			// Climbs one parent per step until it reaches a DeviceRootNode, which returns itself.
			get {return ParentNode.RootNode;}
		}

		public override ToolCollection Tools
		{
			get
			{
				ToolCollection tc = ToolCollection.Combine(NodeTools);

				Quabedor.Tools.RenameTool rt = new Quabedor.Tools.RenameTool("Rename", "Rename", "Rename group", new Quabedor.Tools.RenameTool.RenameHandler(Rename));
				tc.Add(rt.Id, rt);

				return tc;
			}
		}

		
		internal override bool IsMovable()
		{
			return _group.IsMovable();
		}

		internal override bool EvaluateMove(DeviceNodeBase node)
		{
			// Returns false if the given node is this group or one of its ancestors: with A
			// containing B, B.EvaluateMove(A) visits B, then A, matches A and returns false.
			for (DeviceGroupNode p = this; p != null; p = p.ParentNode)
			{
				if (p == node)
					return false;
			}
			return true;
		}

		public override void Relocate(DeviceNodeCollection nodes)
		{
			// The node leaves the old parent's collection while ParentNode still points there,
			// joins the target collection, and only then takes the target's owner as parent; that
			// owner must be a group.
			BeforeNodeMove(this, new BeforeNodeMoveEventArgs(this));
			ParentNode.Nodes.Remove(this);
			nodes.Add(this);
			ParentNode = (DeviceGroupNode)nodes.Parent;
			NodeMoved(this, new NodeMovedEventArgs(this));
		}

		public virtual DeviceNodeCollection Nodes
		{
			get
			{
				if (_nodes == null)
					_nodes = new DeviceNodeCollection(this);
				
				return _nodes;

			}
		}

		private void Rename(object sender, DeviceNodeBase node)
		{
			FireRenameRequest(sender);
		}

		internal void RemoveChild(DeviceNodeBase node)
		{
			Nodes.Remove(node);
		}

		static DeviceNodeCollection _allNodes = new DeviceNodeCollection(null);


		internal override string GetObjectData()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement e = doc.CreateElement("Group");
			doc.AppendChild(e);

			System.Xml.XmlAttribute a = doc.CreateAttribute("Id");
			a.Value = Id;
			e.Attributes.Append(a);
			
			// Children are serialized recursively in collection order, which is the order the
			// constructor reads them back.
			foreach(DeviceNodeBase node in Nodes)
			{
				if (node is DeviceGroupNode)
				{
					DeviceGroupNode n = (DeviceGroupNode)node;
					string xml = n.GetObjectData();
					e.InnerXml += xml;
				}
				if (node is DeviceNode)
				{
					DeviceNode n = (DeviceNode)node;
					string xml = n.GetObjectData();
					e.InnerXml += xml;
				}
			}		
			return doc.OuterXml;
		}

		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The finalizer path only sets the flag; disposing also releases the child collection
			// and the group reference, then the base.
			if (!_disposed)
			{
				if (disposing)
				{
					if (_nodes != null)
					{
						_nodes.Dispose();
						_nodes = null;
					}

					if (_group != null)
					{
						_group = null;
					}

					base.Dispose();
				}
			}
			_disposed = true;
		}

		~DeviceGroupNode()
		{
			Dispose(false);
		}
	}
}
