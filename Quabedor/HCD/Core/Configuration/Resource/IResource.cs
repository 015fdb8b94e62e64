/*
 * Read-only contract for a resource, exposing its text, name, path, size and location, two
 * side-info flags and an identifier method.
 */
namespace Quabedor.HCD.Core.Configuration.Resource
{
    public interface IResource
    {
        #region Internal Properties
        string Text { get;}
        string Name { get;}      
        string Path { get; }
        int Size { get; }
        string Location { get; }
        bool HaveHostSideInfo { get; }
        bool HavePrinterSideInfo { get; }
        #endregion

        #region Internal Methods
        string GetID();
        #endregion
    }
}
