namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    /// <summary>
    /// Directory resource: ResourceCol writes its listing info as "FSInfo" and builds it back from
    /// the name, size and description it saved.
    /// </summary>
    public class Folder : ResourceBase
    {
        public Folder(string name, int size, string description)
            : base(name, size, description)
        {
        }

        public FileSystemItemInfo Info
        {
            set { _fsi = value; }
            get { return _fsi; }
        }
    }
}
