/*
 * Decimal parameter for an image's width with default 1.0 and bounds 0.1 to 5.0 from its MinValue
 * and MaxValue overrides, matching ImageHeightParameter.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for ImageWidth.
	/// </summary>
	public class ImageWidthParameter: DecimalBaseParameter
	{
		public ImageWidthParameter():base()
		{
		}

		public ImageWidthParameter(decimal expression):base(expression)
		{
		}

		public ImageWidthParameter(string expression):base(expression)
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
