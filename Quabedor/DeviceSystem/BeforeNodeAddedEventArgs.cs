/*
 * Event data holding the array of groups given at construction, read-only through AvailableGroups,
 * plus a parent node that a handler can set. ParentNode stays null until assigned.
 */
using System;

namespace Quabedor.DeviceSystem
{
    public	class BeforeNodeAddedEventArgs : EventArgs
    {
        private	DeviceGroupNode _parent;
        private DeviceGroupNode[] _groups;

        public BeforeNodeAddedEventArgs(DeviceGroupNode[] availableGroups)
        {
            // The array reference itself is kept, so later changes to the caller's array show
            // through AvailableGroups.
            _groups = availableGroups;
        }

        public	DeviceGroupNode	ParentNode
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
