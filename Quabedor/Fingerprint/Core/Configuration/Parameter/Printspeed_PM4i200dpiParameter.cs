/*
 * Narrows the PrintspeedParameter range to 100 through 200. The default of 100 sits on the lower
 * bound, so raising MinValue would leave it outside.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_PM4i200dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 100;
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
                return 200;
			}
		}

        public Printspeed_PM4i200dpiParameter()
            : base()
        {
        }
    }
}
