using System;
using System.Collections;

namespace Quabedor.DeviceSystem
{

	/// <summary>
	/// Represents a collection of DeviceNodeBase - DeviceNode or DeviceGroupNode.
	/// </summary>
	[Serializable()]
	public class DeviceNodeCollection : System.Collections.IEnumerable, IDisposable
	{
		/// <summary>
		/// These handlers are shared by every collection. Add and Remove call them without a null
		/// check, so an unset handler throws after the table has already changed.
		/// </summary>
		private static NodeAddedHandler _nodeAddedDelegate;
		private static NodeRemovedHandler _nodeRemovedDelegate;
		private DeviceNodeBase _parent;

		internal static NodeAddedHandler NodeAddedDelegate
		{
			get{return _nodeAddedDelegate;}
			set{_nodeAddedDelegate = value;}
		}
		internal static NodeRemovedHandler NodeRemovedDelegate
		{
			get{return _nodeRemovedDelegate;}
			set{_nodeRemovedDelegate = value;}
		}

		/// <summary>
		/// Supports both positional and keyed access, which the two indexers rely on.
		/// </summary>
		private Hashlist _nodes = new Hashlist();

		#region Constructors

		public DeviceNodeCollection(DeviceNodeBase parent)
		{
			_parent = parent;
		}

		#endregion

		#region Properties
		internal DeviceNodeBase Parent
		{
			get {return _parent;}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Adds a new node to the collection using the Id as the key.
		/// </summary>
		/// <param name="node">The node to add.</param>
		public void Add(DeviceNodeBase node)
		{
			try
			{
				// The node's Id is the key. The added event fires only after the insert succeeds.
				_nodes.Add(node.Id, node);
				NodeAddedDelegate(this, new NodeAddedEventArgs(node));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Adds a new root node to the collection using the Id as the key.
		/// </summary>
		/// <param name="node">The new root node to add.</param>
		public void AddRoot(DeviceRootNode node)
		{
			try
			{
				// Behaves the same as Add; a root node is keyed by its Id too.
				_nodes.Add(node.Id, node);
				NodeAddedDelegate(this, new NodeAddedEventArgs(node));
			}
			catch (Exception)
			{
				throw;
			}	
		}

		/// <summary>
		/// Removes a node from the collection.
		/// </summary>
		/// <param name="node">The node to remove.</param>
		internal void Remove(DeviceNodeBase node)
		{
			try
			{
				// The entry is removed by the node's Id, not by reference.
				_nodes.Remove(node.Id);
				NodeRemovedDelegate(this, new NodeRemovedEventArgs(node));
			}
			catch 
			{
				throw;
			}
		}
		/// <summary>
		/// Removes a node from the collection.
		/// </summary>
		/// <param name="id">The Id of the node to remove</param>
		internal void Remove(string id)
		{
			try
			{
				// The node is looked up before removal so the removed event can carry it.
				DeviceNodeBase node = (DeviceNodeBase)_nodes[id];
				_nodes.Remove(id);
				NodeRemovedDelegate(this, new NodeRemovedEventArgs(node));
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// Gets the number of entries in this collection.
		/// </summary>
		public int Count{get {return _nodes.Count;}}

		/// <summary>
		/// Allows access to the nodes using an index [0..Count].
		/// Note that this may or may not remain constant with repeated calls
		/// as nodes can be added or removed over time. You should use AbstractNode ni to 
		/// store the actual node once you obtain a reference to it using this accessor.
		/// </summary>
		public DeviceNodeBase this[int index]
		{
			// Positions can shift as nodes are added or removed, so do not keep an index across
			// changes.
			get{return (DeviceNodeBase)_nodes[index];}
		}

		/// <summary>
		/// Allows access to the node of interest via the Id.
		/// This is recommended, especially after filling the 
		/// collection.
		/// </summary>
		public DeviceNodeBase this[string key]
		{
			get{return (DeviceNodeBase)_nodes[key];}
		}
		#endregion

		#region Friend Methods

		/// <summary>
		/// Gets an array of all the applicable nodes in this collection, including their
		/// sub-nodes.
		/// </summary>
		/// <returns></returns>
		internal DeviceNodeBase[] GetAllNodes()
		{
			// Produces a pre-order list: each group is followed immediately by all of its
			// descendants, then the next sibling comes.
			ArrayList al = new ArrayList();				
			// get all devices now - we consider any subdirectories to be a group node
			foreach (DeviceNodeBase node in _nodes)
			{
				if (node is DeviceGroupNode)
				{
					ArrayList arr = null;
					al.Add(node);
					// The sub-node list excludes the group itself, which is why the group was
					// added just before.
					arr = ((DeviceGroupNode)node).Nodes.GetAllSubNodes((DeviceGroupNode)node);
					// need to recursively add/append the contents of this array arr 
					al.AddRange(arr);
				}
				if (node is DeviceNode)
				{
					al.Add(node);
				}
			}
			return (DeviceNodeBase[])al.ToArray(typeof(DeviceNodeBase));			
		}

		/// <summary>
		/// Gets all the nodes (but not the supplied node) below the current node.
		/// </summary>
		/// <param name="node"></param>
		/// <returns>Array of DeviceNodeBase objects</returns>
		internal DeviceNodeBase[] GetAllNodes(DeviceGroupNode node)
		{
			// Walks the given group's own Nodes; this collection's contents are not read.
			ArrayList al = new ArrayList();		
			al.AddRange(GetAllSubNodes(node));		
			return (DeviceNodeBase[])al.ToArray(typeof(DeviceNodeBase));			
		}

		/// <summary>
		/// Obtains a list of all the subnodes - used in the recursion for the GetAllNodes method.
		/// This method returns the collection of sub-nodes, but not the current node.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private ArrayList GetAllSubNodes(DeviceGroupNode node)
		{
			ArrayList al = new ArrayList();		
			foreach (DeviceNodeBase dnode in node.Nodes)
			{
				if (dnode is DeviceGroupNode)
				{
					al.Add(dnode);
					// The method only reads its argument, so the collection instance it is called
					// on does not matter.
					ArrayList arr = node.Nodes.GetAllSubNodes((DeviceGroupNode)dnode);
					al.AddRange(arr);
						
				}
				if (dnode is DeviceNode)
				{
					al.Add(dnode);
				}
			}
			return al;
		}

		#endregion
	
		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return _nodes.GetEnumerator();
		}

		#endregion

		#region IDisposable Members
		private bool _disposed = false;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only references are dropped. The nodes held are not disposed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					_nodes = null;
					_parent = null;
				}
			}
			_disposed=true;
		}
		~DeviceNodeCollection()
		{
			Dispose(false);
		}
		#endregion

	}

}
