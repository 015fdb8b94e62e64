namespace Quabedor.Discovery
{
	/// <summary>
	/// Handles additional info parsed during discovery
	/// </summary>
	public delegate void AddionalInfoHandler(object sender, AdditionalInfoEventArgs e);
}
