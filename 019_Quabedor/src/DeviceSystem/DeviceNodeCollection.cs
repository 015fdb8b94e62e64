/*
 * Holds a group's children keyed by node Id in a Hashlist, reachable by index or key and
 * enumerable in stored order. Every add and remove reports through static delegates shared by all
 * collections, so these must be assigned before any collection changes. GetAllNodes flattens a
 * subtree depth-first, placing each group before its descendants.
 */
using System;
using System.Collections;

namespace Quabedor.DeviceSystem
{

	[Serializable]
	public class DeviceNodeCollection : IEnumerable, IDisposable
	{
		static NodeAddedHandler _nodeAddedDelegate;

		internal static NodeAddedHandler NodeAddedDelegate 
		{
			get {return _nodeAddedDelegate;}
			set {_nodeAddedDelegate = value;}
		}

		static NodeRemovedHandler _nodeRemovedDelegate;

		internal static NodeRemovedHandler NodeRemovedDelegate 
		{
			get {return _nodeRemovedDelegate;}
			set {_nodeRemovedDelegate = value;}
		}

		Hashlist		_nodes = new Hashlist();
		private DeviceNodeBase		_parent;
		private bool				_disposed = false;


		public DeviceNodeCollection(DeviceNodeBase parent)
		{
			_parent = parent;
		}

		internal DeviceNodeBase Parent
		{
			get {return _parent;}
		}

		public void Add(DeviceNodeBase node)
		{
			try
			{
				// The node is stored under its Id before the added delegate is invoked; an
				// exception from either step propagates to the caller.
				_nodes.Add(node.Id, node);
				_nodeAddedDelegate(this, new NodeAddedEventArgs(node));
			}
			catch (Exception)
			{
				throw;
			}

		}

		public void AddRoot(DeviceRootNode node)
		{
			try
			{
				_nodes.Add(node.Id, node);
				_nodeAddedDelegate(this, new NodeAddedEventArgs(node));
			}
			catch (Exception)
			{
				throw;
			}
		}

		internal void Remove(DeviceNodeBase node)
		{
			try
			{
				_nodes.Remove(node.Id);
				_nodeRemovedDelegate(this, new NodeRemovedEventArgs(node));
			}
			catch
			{
				throw;
			}

		}

		internal void Remove(string id)
		{
			try
			{
				// The node is fetched before removal so the removed event can still carry it.
				DeviceNodeBase node = (DeviceNodeBase)_nodes[id];
				_nodes.Remove(id);
				_nodeRemovedDelegate(this, new NodeRemovedEventArgs(node));
			}
			catch
			{
				throw;
			}
		}

		public int Count
		{
			get {return _nodes.Count;}
		}

		public DeviceNodeBase this[int index]
		{
			get {return (DeviceNodeBase)_nodes[index];} 
		}

		public DeviceNodeBase this[string key]
		{
			get {return (DeviceNodeBase)_nodes[key];} 
		}


		internal DeviceNodeBase[] GetAllNodes()
		{
			ArrayList nodeList = new ArrayList();
			
			// Example: a group G holding device D, followed by device E, yields [G, D, E]. Nodes
			// that are neither groups nor devices are skipped, and roots count as groups.
			foreach(DeviceNodeBase node in _nodes)
			{
				if (node is DeviceGroupNode)
				{
					nodeList.Add(node);
					ArrayList temp = ((DeviceGroupNode)node).Nodes.GetAllSubNodes((DeviceGroupNode)node);
					nodeList.AddRange(temp);
				}
				if (node is DeviceNode)
				{
					nodeList.Add(node);
				}
			}

			return (DeviceNodeBase[])nodeList.ToArray(typeof(DeviceNodeBase));
		}

		internal DeviceNodeBase[] GetAllNodes(DeviceGroupNode node)
		{
			ArrayList nodeList = new ArrayList();
			// Only the descendants of the given group are returned, not the group itself.
			nodeList.AddRange(GetAllSubNodes(node));

			return (DeviceNodeBase[])nodeList.ToArray(typeof(DeviceNodeBase));
		}

		private ArrayList GetAllSubNodes(DeviceGroupNode node)
		{
			ArrayList nodeList = new ArrayList();

			foreach(DeviceNodeBase n in node.Nodes)
			{
				if (n is DeviceGroupNode)
				{
					nodeList.Add(n);
					ArrayList temp = node.Nodes.GetAllSubNodes((DeviceGroupNode)n);
					nodeList.AddRange(temp);
				}
				if (n is DeviceNode)
				{
					nodeList.Add(n);
				}
			}
			return nodeList;

		}

		
		public IEnumerator GetEnumerator()
		{
			return ((IEnumerable)_nodes).GetEnumerator();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					// Only references are dropped; the nodes themselves are not disposed, and the
					// collection cannot be used afterwards.
					_nodes = null;
					_parent = null;
				}
			}
			_disposed = true;
		}

		~DeviceNodeCollection()
		{
			Dispose(false);
		}
	}
}
