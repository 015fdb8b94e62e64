/*
 * Sets the PrintspeedParameter range to 100 through 300 and the default to 200, midway inside it.
 * An edit to any bound must keep the default inside the range.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_PX4i200dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 200;
			}
		}

		public override int MinValue
		{
			get
			{
                return 100;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 300;
			}
		}

        public Printspeed_PX4i200dpiParameter()
            : base()
        {
        }
    }
}
