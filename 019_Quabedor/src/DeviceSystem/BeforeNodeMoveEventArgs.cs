/*
 * Holds the node that is about to be moved, for handlers that run before the move.
 */
namespace Quabedor.DeviceSystem
{
	using System;

	public class BeforeNodeMoveEventArgs : EventArgs
	{
		private DeviceNodeBase _node;

		public BeforeNodeMoveEventArgs(DeviceNodeBase node)
		{
			this._node = node;
		}

		public DeviceNodeBase Node
		{
			get
			{
				return this._node;
			}
		}
	}
}
