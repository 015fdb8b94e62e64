using System;
using Quabedor.Shared;
using Quabedor.Tools;

namespace Quabedor.DeviceSystem
{
	/// <summary>
	/// A base class used to create device and group nodes.
	/// </summary>
	[Serializable()]
	public abstract class DeviceNodeBase : IDisposable
	{
		/// <summary>
		/// These handlers are shared by every node. Relocate calls them without a null check, so
		/// both must be assigned before any move.
		/// </summary>
		private static NodeMovedHandler _nodeMoved;
		private static BeforeNodeMoveHandler _beforeNodeMove;

		private string _parentId;
		private DeviceNodeBase _parentNode;

		/// <summary>
		/// Indicates if this node can be renamed.
		/// The rename process is handled in a different way than the other tools.
		/// </summary>
		/// <returns></returns>
		public abstract bool CanRename();

		/// <summary>
		/// Represents the name of the node.
		/// </summary>
		public abstract string Name {set;get;}
		
		/// <summary>
		/// Obtains the tools of this node.
		/// </summary>
		public abstract ToolCollection Tools {get;}

		internal abstract bool IsMovable();
		internal abstract bool EvaluateMove(DeviceNodeBase node);
		public abstract void Relocate(DeviceNodeCollection nodes);
		internal abstract string GetObjectData();

		private string _id = "";
		private ToolCollection _nodeTools = new ToolCollection();

		public event RenameRequestHandler RenameRequest;

		internal static NodeMovedHandler NodeMoved
		{
			get{return _nodeMoved;}
			set{_nodeMoved = value;}
		}

		internal static BeforeNodeMoveHandler BeforeNodeMove
		{
			get{return _beforeNodeMove;}
			set{_beforeNodeMove = value;}
		}


		public DeviceNodeBase(string id, DeviceNodeBase parent)
		{
			_parentNode = parent;
			_id = id;
		}
		public DeviceNodeBase(DeviceNodeBase parent)
		{
			_parentNode = parent;
		}
		/// <summary>
		/// The data string is ignored here. Subclasses parse it themselves and set Id afterwards.
		/// </summary>
		protected DeviceNodeBase(string data)
		{}
		protected DeviceNodeBase()
		{}

		internal string ParentId
		{
			set{_parentId = value;}
			get{return _parentId;}
		}

		internal DeviceNodeBase ParentNode
		{
			set{_parentNode = value;}
			get {return _parentNode;}
		}

		public DeviceNodeBase Parent
		{
			get {return _parentNode;}
		}

		public string Id
		{
			set{_id=value;}
			get{return _id;}
		}

		/// <summary>
		/// The event args carry both this node and the sender of the tool action.
		/// </summary>
		protected void FireRenameRequest(object sender)
		{
			if (RenameRequest != null)
			{
				RenameRequest(sender, new RenameEventArgs(this, sender));
			}
		}

		/// <summary>
		/// Replaces the whole tool collection rather than merging into it.
		/// </summary>
		internal void SetTools(ToolCollection tools)
		{
			_nodeTools = tools;
		}

		protected ToolCollection NodeTools
		{
			get{return _nodeTools;}
		}

		#region IDisposable Members
		private bool _disposed = false;
		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The _disposed flag makes repeated calls do nothing. Parent and tool references are
		/// cleared only on an explicit Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					this._parentNode = null;
					this._nodeTools = null;
				}
			}
			_disposed=true;
		}
		~DeviceNodeBase()
		{
			Dispose(false);
		}
		#endregion
	}
}
