/*
 * Abstract base for nodes in the device tree, holding an id, a parent link and a replaceable tool
 * collection. Subclasses supply naming, renaming, moving, relocation and serialization through the
 * abstract members. The NodeMoved and BeforeNodeMove handlers are static and so shared by all
 * nodes. RenameRequest belongs to each node, and subclasses raise it through FireRenameRequest.
 */
namespace Quabedor.DeviceSystem
{
	using System;

	[Serializable]
	public abstract class DeviceNodeBase : IDisposable
	{
		public event RenameRequestHandler RenameRequest;

		private static NodeMovedHandler _nodeMoved;
		private static BeforeNodeMoveHandler _beforeNodeMove;
		private string _parentId;
		private DeviceNodeBase _parentNode;
		private string _id = "";
		private ToolCollection _nodeTools = new ToolCollection();
		private bool _disposed = false;

		public DeviceNodeBase(string id, DeviceNodeBase parent)
		{
			this._parentNode = parent;
			this._id = id;
		}

		public DeviceNodeBase(DeviceNodeBase parent)
		{
			this._parentNode = parent;
		}

		/// <summary>
		/// Ignores data; the id stays empty and the parent null until they are set later.
		/// </summary>
		protected DeviceNodeBase(string data)
		{
		}

		protected DeviceNodeBase()
		{
		}

		public abstract bool CanRename();
		internal abstract bool EvaluateMove(DeviceNodeBase node);
		/// <summary>
		/// Does nothing without subscribers; the event args carry this node together with the
		/// sender.
		/// </summary>
		protected void FireRenameRequest(object sender)
		{
			if (this.RenameRequest != null)
			{
				this.RenameRequest(sender, new RenameEventArgs(this, sender));
			}
		}

		internal abstract string GetObjectData();
		internal abstract bool IsMovable();
		public abstract void Relocate(DeviceNodeCollection nodes);
		/// <summary>
		/// Replaces the collection reference instead of copying entries, so later changes to the
		/// passed collection are seen through NodeTools.
		/// </summary>
		internal void SetTools(ToolCollection tools)
		{
			this._nodeTools = tools;
		}

		/// <summary>
		/// Stored separately from ParentNode, and this class does not keep the two in step.
		/// </summary>
		internal string ParentId
		{
			get
			{
				return this._parentId;
			}
			set
			{
				this._parentId = value;
			}
		}

		protected ToolCollection NodeTools
		{
			get
			{
				return this._nodeTools;
			}
		}

		internal DeviceNodeBase ParentNode
		{
			get
			{
				return this._parentNode;
			}
			set
			{
				this._parentNode = value;
			}
		}

		/// <summary>
		/// A read-only public view of the same parent that the internal ParentNode can change.
		/// </summary>
		public DeviceNodeBase Parent
		{
			get
			{
				return this._parentNode;
			}
		}

		public string Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public abstract string Name { get; set; }

		internal static NodeMovedHandler NodeMoved
		{
			get
			{
				return _nodeMoved;
			}
			set
			{
				_nodeMoved = value;
			}
		}

		internal static BeforeNodeMoveHandler BeforeNodeMove
		{
			get
			{
				return _beforeNodeMove;
			}
			set
			{
				_beforeNodeMove = value;
			}
		}

		public abstract ToolCollection Tools { get; }
		/// <summary>
		/// Virtual so subclasses can extend disposal; an override has to call this base version for
		/// the parent link and tools to be cleared.
		/// </summary>
		public virtual void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clears the references only on explicit disposal and only once; afterwards NodeTools
		/// returns null.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed && disposing)
			{
				this._parentNode = null;
				this._nodeTools = null;
			}
			this._disposed = true;
		}

		~DeviceNodeBase()
		{
			this.Dispose(false);
		}
	}
}
