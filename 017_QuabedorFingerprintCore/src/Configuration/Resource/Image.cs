/*
 * Represents an image known by name only; the listing and single-name constructors set size 0 and
 * description Image.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Resource
{
	/// <summary>
	/// Summary description for Image.
	/// </summary>
	public class Image: ResourceBase
	{
		public Image(Proxy.ImageListParser.ImageItem item): base(item.Name, 0, "Image")
		{
		}

		public Image(string name): base(name, 0, "Image")
		{
		}

		public Image(string name,int size, string description): base(name, size, description)
		{
		}
	}
}
