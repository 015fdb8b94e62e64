using System;
using System.Xml;
using Quabedor.Shared.AppCfg;
using Quabedor.Tools;

namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// Represents a leaf node - the contents of which contain information about the 
	/// target device.
	/// </summary>
	[Serializable()]
	public class DeviceNode : DeviceNodeBase
	{
		#region Private Members
		private Device _device;
		private bool _disposed;
		#endregion

		#region Constructors
		public DeviceNode(string id, DeviceNodeBase parent) : base(id, parent)
		{
			InitTools();
		}
		/// <summary>
		/// Only the Id is read from the XML. SetDevice must be called before Tools or IsMovable are
		/// used, because both dereference the device.
		/// </summary>
		internal DeviceNode(string data) : base(data)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(data);
			this.Id = doc.FirstChild.Attributes["Id"].Value;
			this.ParentId = "";
			InitTools();
		}
		
		public static DeviceNode Deserialize(string data, DeviceGroupNode parent)
		{
			DeviceNode node = new DeviceNode(data);
			node.ParentNode = parent;
			return node;
		}
		private void InitTools()
		{
		}
		#endregion

		#region Public Properties
		public Device Device{get {return _device;}}
		/// <summary>
		/// Gets & Sets the parent node.
		/// </summary>
		public DeviceGroupNode ParentNode{get{return (DeviceGroupNode)base.ParentNode;}set{base.ParentNode = value;}}
		/// <summary>
		/// Gets the root node of this device node.
		/// </summary>
		public DeviceRootNode RootNode{get{return ParentNode.RootNode;}}
		/// <summary>
		/// Gets & sets the name of the device.
		/// </summary>
		public override string Name
		{
			get
			{
				if (_device != null)
				{
					return _device.Name;
				}
				// Returns an empty name until a device is attached.
				return "";
			}
			set
			{
				if (_device != null)
				{
					_device.Name = value;
				}
			}
		}
		/// <summary>
		/// Returns true because a node on the client computer can always be renamed.
		/// </summary>
		/// <returns></returns>
		public override bool CanRename()
		{
			return true;
		}
		/// <summary>
		/// Gets the tools of this node - including tools for both the internal node and device.
		/// </summary>
		public override ToolCollection Tools
		{
			get
			{
				// return all the base tools followed by any additional tools
				ToolCollection coll = ToolCollection.Combine(_device.Tools, NodeTools);
                RenameTool rename = new RenameTool("Rename",
                    Globals.GetString("MainPage_Menu_Rename"), "Rename device", this.Rename);
				coll.Add(rename.Id, rename);
				return coll;
			}
		}
		#endregion

		#region Private Methods
		private void Rename(object sender, DeviceNodeBase node)
		{
			FireRenameRequest(sender);
		}
		#endregion

		#region Internal Methods
		internal override bool IsMovable()
		{
			return _device.IsMovable();
		}
		/// <summary>
		/// A device node cannot be moved.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		internal override bool EvaluateMove(DeviceNodeBase node)
		{
            return false;
		}

		public override void Relocate(DeviceNodeCollection nodes)
		{
			// Same order as the group move: BeforeNodeMove, remove from the old parent, add to the
			// target, update ParentNode, then NodeMoved.
			DeviceNodeBase.BeforeNodeMove(this, new BeforeNodeMoveEventArgs(this));

			ParentNode.Nodes.Remove(this);
			nodes.Add(this);
			ParentNode = (DeviceGroupNode)nodes.Parent;

			DeviceNodeBase.NodeMoved(this, new NodeMovedEventArgs(this));
		}

		/// <summary>
		/// Only the Id is written; no device data goes into the tree XML.
		/// </summary>
		internal override string GetObjectData()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement node = doc.CreateElement("Device");
			doc.AppendChild(node);
			XmlAttribute attr = doc.CreateAttribute("Id");
			attr.Value = this.Id;
			node.Attributes.Append(attr);
			return doc.OuterXml;
		}
		#endregion

		/// <summary>
		/// Allows the device object to be set after creation of the node.
		/// </summary>
		/// <param name="device"></param>
		internal void SetDevice(Device device)
		{
			_device = device;
		}

		#region IDisposable Members
		public override void Dispose()
		{
			Dispose(true);
			base.Dispose();
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// This node owns its Device and disposes it.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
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
			_disposed=true;
		}
		~DeviceNode()
		{
			Dispose(false);
		}
		#endregion
	}

}
