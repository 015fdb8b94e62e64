/*
 * Represents a leaf device in the tree: it relies on an attached Device for its name, tools and
 * movability, and serializes to a Device element that carries only its Id. Deserialize rebuilds it
 * and assigns the parent group after construction.
 */
using System;
using System.Xml;
using Quabedor.Tools;
namespace Quabedor.DeviceSystem
{
	[Serializable]
	public class DeviceNode : DeviceNodeBase
	{
		private Device		_device;
		private bool		_disposed;


		public DeviceNode(string id, DeviceNodeBase parent) : base(id, parent)
		{
			InitTools();
		}

		internal DeviceNode(string data) : base(data)
		{
			System.Xml.XmlDocument mTempXML = new System.Xml.XmlDocument();
			mTempXML.LoadXml(data);
			// Only the Id is restored from XML; ParentId is cleared, and Deserialize assigns the
			// parent afterwards.
			Id = mTempXML.FirstChild.Attributes["Id"].Value;
			ParentId = "";
			InitTools();
		}

		public static DeviceNode Deserialize(string data, DeviceGroupNode parent)
		{
			DeviceNode p = new DeviceNode(data);
			p.ParentNode = parent;
			return p;
		}

		private void InitTools()
		{
			
		}

		public Device Device
		{
			get {return _device;}
		}

		public DeviceGroupNode ParentNode
		{
			get {return (DeviceGroupNode)base.ParentNode;}
			set {base.ParentNode = value;}
		}

		public DeviceRootNode RootNode
		{
			get {return ParentNode.RootNode;}
		}

		// Set the device's Name
		public override string Name
		{
			get 
			{
				// Returns an empty name while no device is attached; writes are ignored in that
				// case.
				if (_device != null)
					return _device.Name;

				return "";
			}
			set
			{
				if (_device != null)
					_device.Name = value;
			}
		}

		public override bool CanRename()
		{
			return true;
		}

		public override ToolCollection Tools
		{
			get
			{
				// Requires an attached device: its tools are combined with the node's own, and a
				// fresh rename tool is added on each read.
				ToolCollection tc = ToolCollection.Combine(_device.Tools, NodeTools);

				Quabedor.Tools.RenameTool rt = new Quabedor.Tools.RenameTool("Rename", "Rename", "Rename device", new Quabedor.Tools.RenameTool.RenameHandler(Rename));
				tc.Add(rt.Id, rt);

				return tc;
			}
		}

		private void Rename(object sender, DeviceNodeBase node)
		{
			FireRenameRequest(sender);
		}

		internal override bool IsMovable()
		{
			return _device.IsMovable();
		}

		internal override bool EvaluateMove(DeviceNodeBase node)
		{
			// Always returns false, unlike groups, which check ancestry.
			return false;
		}

		public override void Relocate(DeviceNodeCollection nodes)
		{
			// Same order as group relocation: leave the old parent's collection before ParentNode
			// changes, join the new collection, then take its group owner as parent.
			BeforeNodeMove(this, new BeforeNodeMoveEventArgs(this));
			ParentNode.Nodes.Remove(this);
			nodes.Add(this);
			ParentNode = (DeviceGroupNode)nodes.Parent;
			NodeMoved(this, new NodeMovedEventArgs(this));
		}

		internal override string GetObjectData()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement e = doc.CreateElement("Device");
			doc.AppendChild(e);

			System.Xml.XmlAttribute a = doc.CreateAttribute("Id");
			a.Value = Id;
			e.Attributes.Append(a);

			return doc.OuterXml;
		}

		internal void SetDevice(Device device)
		{
			_device = device;
		}


		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Disposing also disposes the attached device; the finalizer path only sets the flag.
			if (!_disposed)
			{
				if (disposing)
				{
					if (_device != null)
					{
						_device.Dispose();
						_device = null;
					}
				}
			}
			_disposed = true;
		}

		~DeviceNode()
		{
			Dispose(false);
		}
	}
}
