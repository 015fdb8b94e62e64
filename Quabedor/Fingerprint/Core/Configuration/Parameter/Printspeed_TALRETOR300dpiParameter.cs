/*
 * Narrows the PrintspeedParameter range to 50 through 100 and sets the default to 75. An edit to
 * any bound must keep the default between the two bounds.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_TALRETOR300dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 75;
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
                return 100;
			}
		}

        public Printspeed_TALRETOR300dpiParameter()
            : base()
        {
        }
    }
}
