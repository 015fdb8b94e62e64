// Joined from 033_QuabedorDeltaIPL1060/src/Parameter/ImageNumberParameter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Summary description for ImageNumber.
	/// </summary>
	public class ImageNumberParameter: IntegerBaseParameter
	{
		public ImageNumberParameter():base()
		{
		}

		public ImageNumberParameter(int expression):base(expression)
		{
		}

		public ImageNumberParameter(string expression):base(expression)
		{
		}

		public override int DefaultValue
		{
			get 
			{
				// Zero lies inside the range of -1 through 99.
				return 0;
			}
		}

		public override int MinValue
		{
			get 
			{
				// The range starts at -1, not 0, so -1 is an accepted number.
				return -1;
			}
		}

		public override int MaxValue
		{
			get 
			{
				return 99;
			}
		}

     }
}
