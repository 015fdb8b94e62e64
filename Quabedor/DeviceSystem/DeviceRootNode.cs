/*
 * Forms the top of the device tree: it has no parent and reads and writes its children the way a
 * group does, but under a RootGroup element. It ends the upward RootNode recursion by returning
 * itself, and it refuses to be relocated.
 */
using System;
using System.Xml;
namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// Provides a root node - always has no parent.
	/// </summary>
	[Serializable()]
	public class DeviceRootNode : DeviceGroupNode
	{
		/// <summary>
		/// The parent argument is ignored, and null is always passed on.
		/// </summary>
		public DeviceRootNode(string id, DeviceNodeBase parent) : base(id, null)
		{}
		/// <summary>
		/// Uses the parameterless base constructor so that the group parsing does not also run.
		/// Only the first element's Id attribute is read; its name is not checked.
		/// </summary>
		internal DeviceRootNode(string data) : base()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(data);
			this.Id = doc.FirstChild.Attributes["Id"].Value;
			this.ParentId = "";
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
		}
		internal static DeviceRootNode Deserialize(string data)
		{
			return new DeviceRootNode(data);
		}
		/// <summary>
		/// Matches the group format except for the RootGroup element name; child groups still write
		/// Group elements.
		/// </summary>
		internal override string  GetObjectData()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement node = doc.CreateElement("RootGroup");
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
		public override Quabedor.ToolCollection Tools{get{return base.Tools;}}

		public override void Relocate(DeviceNodeCollection nodes)
		{
			throw new ApplicationException("A Root node cannot be moved");
		}
		public override DeviceRootNode RootNode
		{
			get
			{
				return this;
			}
		}
		#region IDisposable Members
		private bool _disposed = false;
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
					// Runs DeviceGroupNode's Dispose, which releases the child collection and the
					// group, then the base node state.
					base.Dispose();
				}
			}
			_disposed=true;
		}
		~DeviceRootNode()
		{
			Dispose(false);
		}
		#endregion
	}
}
