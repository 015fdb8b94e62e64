/*
 * Sets the PrintspeedParameter range to 50 through 150 and the default to 100, in the middle. An
 * edit to any bound must keep the default inside.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_TALRETOR200dpiParameter : PrintspeedParameter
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
                return 50;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 150;
			}
		}

        public Printspeed_TALRETOR200dpiParameter()
            : base()
        {
        }
    }
}
