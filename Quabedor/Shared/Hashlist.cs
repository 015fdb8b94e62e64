namespace Quabedor.Shared
{
	/// <summary>
	/// The keyed list under the name the Shared callers use; see Quabedor.Hashlist.
	/// </summary>
	public class Hashlist : Quabedor.Hashlist
	{
	}
}
