/*
 * Gives label length a default that depends on resolution: 1200 for the 203 dpi variant and 1800
 * for 300 dpi. Both keep the inherited 0 to 9999 limits.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class LblLengthDots_TALRETOR203dpiParameter : LblLengthDotsParameter
	{
		public override int DefaultValue
		{
			get
			{
				return 1200;
			}
		}

		public LblLengthDots_TALRETOR203dpiParameter()
		{
		}
	}

	public class LblLengthDots_TALRETOR300dpiParameter : LblLengthDotsParameter
	{
		public override int DefaultValue
		{
			get
			{
				return 1800;
			}
		}

		public LblLengthDots_TALRETOR300dpiParameter()
		{
		}
	}
}
