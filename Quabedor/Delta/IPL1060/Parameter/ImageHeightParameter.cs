/*
 * Decimal parameter for an image's height whose overrides give a default of 1.0 and bounds of 0.1
 * to 5.0, the same figures ImageWidthParameter uses.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for ImageHeight.
	/// </summary>
	public class ImageHeightParameter: DecimalBaseParameter
	{
		public ImageHeightParameter():base()
		{
		}

		public ImageHeightParameter(decimal expression):base(expression)
		{
		}

		public ImageHeightParameter(string expression):base(expression)
		{
		}

		public override decimal DefaultValue
		{
			get 
			{
				return 1.0m; 
			}
		}
		
		public override decimal MinValue
		{
			get 
			{
				return 0.1m; 
			}
		}
		
		public override decimal MaxValue
		{
			get 
			{
				return 5.0m; 
			}
		}
	}
}
