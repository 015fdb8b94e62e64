namespace Quabedor.Fingerprint.Core.Configuration
{
	/// <summary>
	/// The delegate/eventhandler implemented by your method must be in the form of this delegate.
	/// </summary>
	public delegate void ChangeEventHandler (object sender, ChangeEventArgs e);
}
