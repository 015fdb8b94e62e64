using System;

namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// Carries the node that was added and the node it was added under.
	/// </summary>
	public class NodeAddedEventArgs : EventArgs
	{
		private DeviceNodeBase _node;

		public NodeAddedEventArgs(DeviceNodeBase node)
		{
			_node = node;
		}

		public DeviceNodeBase Node
		{
			get { return _node; }
		}

		public DeviceNodeBase ParentNode
		{
			get { return _node.ParentNode; }
		}
	}

	/// <summary>
	/// Carries the node that was removed.
	/// </summary>
	public class NodeRemovedEventArgs : EventArgs
	{
		private DeviceNodeBase _node;

		public NodeRemovedEventArgs(DeviceNodeBase node)
		{
			_node = node;
		}

		public DeviceNodeBase Node
		{
			get { return _node; }
		}
	}

	/// <summary>
	/// Carries the node that was moved to another group.
	/// </summary>
	public class NodeMovedEventArgs : EventArgs
	{
		private DeviceNodeBase _node;

		public NodeMovedEventArgs(DeviceNodeBase node)
		{
			_node = node;
		}

		public DeviceNodeBase Node
		{
			get { return _node; }
		}
	}

	/// <summary>
	/// Carries the node to rename and the object that asked for it, so only the view that asked
	/// starts editing.
	/// </summary>
	public class RenameEventArgs : EventArgs
	{
		private DeviceNodeBase _node;
		private object _origin;

		public RenameEventArgs(DeviceNodeBase node, object origin)
		{
			_node = node;
			_origin = origin;
		}

		public DeviceNodeBase Node
		{
			get { return _node; }
		}

		public object Origin
		{
			get { return _origin; }
		}
	}
}
