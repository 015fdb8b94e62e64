/*
 * Declares a resource with names, size, an identifier and flags for host-side and printer-side
 * information.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Resource
{

	public interface IResource
	{
		string Text{get;}
		string Name{get;}
		string Description{get;}

		int	Size{get;}

		bool HaveHostSideInfo{get;}
		bool HavePrinterSideInfo{get;}

		string GetID();
	}
}
