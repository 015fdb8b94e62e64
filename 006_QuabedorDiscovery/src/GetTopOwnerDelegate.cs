namespace Quabedor.Discovery
{
	/// <summary>
	/// Provides a pointer to the top most owner of a particullar element
	/// </summary>
	public delegate object GetTopOwnerDelegate();
}
