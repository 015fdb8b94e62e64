/*
 * String parameter holding an image path, with an empty string as its default value.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for ImagePath.
	/// </summary>
	public class ImagePathParameter: StringBaseParameter
	{
		public ImagePathParameter():base()
		{
		}

		public ImagePathParameter(string expression):base(expression)
		{
		}
		
		public override string DefaultValue
		{
			get 
			{
				return ""; 
			}
		}
	}
}
