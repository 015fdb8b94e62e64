/*
 * Sets the PrintspeedParameter range to 100 through 225 and the default to 200. Lowering MaxValue
 * below 200 would put the default outside the range.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_PX6i200dpiParameter : PrintspeedParameter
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
                return 225;
			}
		}

        public Printspeed_PX6i200dpiParameter()
            : base()
        {
        }
    }
}
