// Joined from 033_QuabedorDeltaIPL1060/src/Parameter/ImageFriendlyNameParameter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Summary description for ImageFriendlyName.
	/// </summary>
	public class ImageFriendlyNameParameter: StringBaseParameter
	{
		public ImageFriendlyNameParameter():base()
		{
		}

		public ImageFriendlyNameParameter(string expression):base(expression)
		{
		}

		public override string DefaultValue
		{
			get 
			{
				// An empty string means no name is set; Images.Locate(string) with "" would match
				// the first unnamed image.
				return ""; 
			}
		}
	}
}
