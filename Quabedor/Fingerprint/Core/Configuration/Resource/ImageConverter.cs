/*
 * Declares an ImageConverter class here that has only an empty constructor and no state.
 */
using Quabedor.Fingerprint.Core.Proxy;
using System.Security.Permissions;
using Quabedor.Shared.ImageConverter;

namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
    public class ImageConverter
    {
        public ImageConverter()
        {
        }
    }
}
