namespace Quabedor.Shared.Images
{
	/// <summary>
	/// The image loader under the name the device parts use; see Quabedor.Shared.Image.
	/// </summary>
	public class Image : Quabedor.Shared.Image
	{
	}
}
