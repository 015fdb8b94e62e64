/*
 * Overrides only the default of LblLengthDotsParameter: 50*36, which is 1800.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class LblLengthDots_TALRETOR300dpiParameter : LblLengthDotsParameter
	{
		public override int DefaultValue
		{
			get { return 50*36;}
		}

		public LblLengthDots_TALRETOR300dpiParameter() : base()
		{
		}
	}
}
