/*
 * Declares the delegate type for change notifications that carry ChangeEventArgs.
 */
namespace Quabedor.Fingerprint.Core.Configuration
{
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}
