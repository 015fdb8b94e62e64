/*
 * Overrides only the default of LblLengthDotsParameter: 50*24, which is 1200.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class LblLengthDots_TALRETOR203dpiParameter : LblLengthDotsParameter
	{
		public override int DefaultValue
		{
			get { return 50*24; }
		}

		public LblLengthDots_TALRETOR203dpiParameter() : base()
		{
		}
	}
}
