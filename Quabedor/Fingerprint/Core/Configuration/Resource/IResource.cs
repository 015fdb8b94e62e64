namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Defines the 'interface' of a resource.
	/// </summary>
	/// <remarks>All resource classes implement this interface.</remarks>
	public interface IResource
	{
		string Text
		{
			get;
		}
		string Name
		{
			get;
		}
		string Description
		{
			get;
		}
		int Size
		{
			get;
		}
		/// <summary>
		/// Tells whether the resource is known on the host side, the printer side, or both.
		/// </summary>
		bool HaveHostSideInfo
		{
			get;
		}
		bool HavePrinterSideInfo
		{
			get;
		}
		string GetID();
	}
}
