namespace Quabedor.PrireVex.Core.Configuration.Resource
{
	/// <summary>
	/// A resource held on the host or the printer.
	/// </summary>
	public interface IResource
	{
		string Text {get;}
		string Name { get;}
		string Description {get;}
		int Size {get;}	// size in bytes
		bool HaveHostSideInfo {get;}
		bool HavePrinterSideInfo {get;}
		/// <summary>
		/// ImageSubsystem looks resources up and removes them by this ID.
		/// </summary>
		string GetID();
	}
}
