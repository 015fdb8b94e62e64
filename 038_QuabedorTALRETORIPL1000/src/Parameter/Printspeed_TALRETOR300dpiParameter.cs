/*
 * PrintSpeedParameter variant that allows 2 through 4 with a default of 3; its upper bound is
 * lower than the 203 dpi variant's 6.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class Printspeed_TALRETOR300dpiParameter : PrintSpeedParameter
	{
		public override int DefaultValue
		{
			get { return 3; }
		}

		public override int MinValue
		{
			get { return 2; }
		}

		public override int MaxValue
		{
			get { return 4; }
		}

		public Printspeed_TALRETOR300dpiParameter() : base()
		{
		}
	}
}
