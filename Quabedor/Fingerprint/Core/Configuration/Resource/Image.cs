/*
 * Models an image resource known by name. The item and name-only constructors set size 0 and
 * description "Image", and keep no printer-side info.
 */
using Quabedor.Fingerprint.Core.Proxy;
using System.Security.Permissions;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class Image : ResourceBase
    {
        public Image(ImageListParser.ImageItem item)
            : base(item.Name, 0, "Image")
        {
        }

        public Image(string name)
            : base(name, 0, "Image")
        {
        }

        public Image(string name, int size, string description)
            : base(name, size, description)
        {
        }
    }
}
