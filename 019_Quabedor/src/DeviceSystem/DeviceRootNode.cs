/*
 * Represents the top of the device tree: a group with no parent that answers RootNode with itself
 * and refuses relocation. It serializes as a RootGroup element, and Deserialize rebuilds it by
 * calling the internal constructor, which reads back the nested Device and Group elements.
 */
using System;
using System.Xml;
namespace Quabedor.DeviceSystem
{
	[Serializable]
	public class DeviceRootNode : DeviceGroupNode
	{
		private bool	_disposed = false;
		/// <summary>
		/// The parent argument is ignored; the base always receives null.
		/// </summary>
		public DeviceRootNode(string id, DeviceNodeBase parent) : base(id, null)
		{
			
		}

		
		/// <summary>
		/// Uses the parameterless base constructor, so the base's XML constructor does not run; the
		/// child loop repeats the group's own loop, with this root as each child's parent.
		/// </summary>
		internal DeviceRootNode(string data)
		{
			System.Xml.XmlDocument mTempXML = new System.Xml.XmlDocument();
			mTempXML.LoadXml(data);
			Id = mTempXML.FirstChild.Attributes["Id"].Value;
			ParentId = "";

			foreach(System.Xml.XmlNode n in mTempXML.FirstChild.ChildNodes)
			{
				if(n.Name == "Device")
				{
					DeviceNode node = DeviceNode.Deserialize(n.OuterXml, this);
					Nodes.Add(node);
				}
				else if (n.Name == "Group")
				{
					DeviceGroupNode node = DeviceGroupNode.Deserialize(n.OuterXml, this);
					Nodes.Add(node);
				}
			}
		}

		internal static DeviceRootNode Deserialize(string data)
		{
			DeviceRootNode p = new DeviceRootNode(data);
			return p;
		}

		internal override string GetObjectData()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement e = doc.CreateElement("RootGroup");
			doc.AppendChild(e);

			System.Xml.XmlAttribute a = doc.CreateAttribute("Id");
			a.Value = Id;
			e.Attributes.Append(a);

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

		#region Properties and Methods

		public override ToolCollection Tools 
		{
			get
			{
				return base.Tools;
			}
		}
		public override void Relocate(DeviceNodeCollection nodes)
		{
			throw new ApplicationException("A Root node cannot be moved");
		}

		public override DeviceRootNode RootNode
		{
			get { return this; }
		}
		#endregion

		

		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Disposing delegates to the group's Dispose, which releases the child collection.
			if (!_disposed)
			{
				if (disposing)
				{
					base.Dispose();
				}
			}
			_disposed = true;
		}

		~DeviceRootNode()
		{
			Dispose(false);
		}
	}
}
