/*
 * PrintSpeedParameter variant that allows 2 through 6 with a default of 4; the constructor only
 * forwards to the base.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class Printspeed_TALRETOR203dpiParameter : PrintSpeedParameter
	{
		public override int DefaultValue
		{
			get { return 4; }
		}

		public override int MinValue
		{
			get { return 2; }
		}

		public override int MaxValue
		{
			get { return 6; }
		}

		public Printspeed_TALRETOR203dpiParameter() : base()
		{
		}
	}
}
