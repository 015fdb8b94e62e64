/*
 * Declares an ImageConverter class that holds no state or behaviour.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for ImageConverter.
	/// </summary>
	public class ImageConverter
	{
		public ImageConverter()
		{
		}
	}
}
