using System;

namespace Quabedor.Fingerprint.Core.Device
{
	/// <summary>
	/// The delegate/eventhandlerthat can be invoked on a RemoveDevice condition.
	/// </summary>
	public delegate void RemoveDevice (object sender, EventArgs e);
}
