/*
 * Offers the candidate groups for a new node and lets a handler choose its parent by setting
 * ParentNode, which stays null if no handler sets it.
 */
namespace Quabedor.DeviceSystem
{
	using System;

	public class BeforeNodeAddedEventArgs : EventArgs
	{
		private DeviceGroupNode _parent;
		private DeviceGroupNode[] _groups;

		public BeforeNodeAddedEventArgs(DeviceGroupNode[] availableGroups)
		{
			this._groups = availableGroups;
		}

		public DeviceGroupNode ParentNode
		{
			get
			{
				return this._parent;
			}
			set
			{
				this._parent = value;
			}
		}

		public DeviceGroupNode[] AvailableGroups
		{
			get
			{
				return this._groups;
			}
		}
	}
}
