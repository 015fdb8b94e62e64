/*
 * Export and import contract; CanExport and CanImport let callers check before acting.
 */
namespace Quabedor.Shared
{
	public interface IDataExchange
	{
		bool  CanExport();
		string Export();
		void Import(string path);
		bool CanImport(string path);
	}
}
