namespace Quabedor
{
	/// <summary>
	/// The app core's name for the shared keyed list.
	/// </summary>
	public class Hashlist : Quabedor.Shared.Hashlist
	{
	}
}
