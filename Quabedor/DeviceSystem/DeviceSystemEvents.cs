/*
 * Declares the delegate types used around the device system: the three bulk-update signals, node
 * moved, added and removed, rename requests, before-add and before-move notices, and the loaded
 * notice.
 */
using System;

namespace Quabedor.DeviceSystem
{
	#region Delegates

	/// <summary>
	/// The bulk-update delegates carry only plain EventArgs, so handlers get nothing beyond the
	/// sender; each of the other delegates has its own argument type.
	/// </summary>
	public delegate void EndBulkUpdateHandler(object sender,EventArgs e);
	public delegate void BeginBulkUpdateHandler(object sender,EventArgs e);
	public delegate void BulkUpdateExeptionHandler(object sender, EventArgs e);

	public delegate void NodeMovedHandler(object sender, NodeMovedEventArgs e);
	public delegate void NodeAddedHandler(object sender, NodeAddedEventArgs e);
	public delegate void NodeRemovedHandler(object sender, NodeRemovedEventArgs e);
	public delegate void RenameRequestHandler(object sender, RenameEventArgs e);
	public delegate void BeforeNodeAddedHandler(object sender,BeforeNodeAddedEventArgs e);

	public delegate void DeviceSystemLoadedHandler(object sender,DeviceSystemLoadedEventArgs e);
	public delegate void BeforeNodeMoveHandler(object sender,BeforeNodeMoveEventArgs e);
	#endregion
}
