/*
 * Declares an empty image converter with only a default constructor.
 */
namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    public class ImageConverter
    {
        public ImageConverter()
        {
        }
    }
}
