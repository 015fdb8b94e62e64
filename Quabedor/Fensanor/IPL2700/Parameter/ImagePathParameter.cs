// Joined from 033_QuabedorDeltaIPL1060/src/Parameter/ImagePathParameter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
namespace Quabedor.Fensanor.IPL2700.Parameter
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
				// An empty string means no path has been set.
				return ""; 
			}
		}
	}
}
