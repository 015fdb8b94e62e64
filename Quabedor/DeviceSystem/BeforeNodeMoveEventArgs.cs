/*
 * Event data holding one node supplied at construction; the reference cannot be replaced
 * afterwards, though the node itself remains modifiable.
 */
using System;

namespace Quabedor.DeviceSystem
{
    public class BeforeNodeMoveEventArgs : EventArgs
    {
        private	DeviceNodeBase _node;
        public BeforeNodeMoveEventArgs(DeviceNodeBase node)
        {
            this._node = node;
        }

        public DeviceNodeBase Node
        {
            get { return this._node; }
        }

    }
}
