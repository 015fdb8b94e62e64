/*
 * Models a font resource known by name. The item and name-only constructors set size 0 and
 * description "Font", and keep no printer-side info.
 */
using Quabedor.Fingerprint.Core.Proxy;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class Font : ResourceBase
    {
        public Font(FontListParser.FontItem item)
            : base(item.Name, 0, "Font")
        {
        }

        public Font(string name)
            : base(name, 0, "Font")
        {

        }

        public Font(string name, int size, string description)
            : base(name, size, description)
        {
        }
    }
}
