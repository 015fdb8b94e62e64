/*
 * Sets the PrintspeedParameter range to 100 through 150, with a default of 100 equal to the
 * minimum. An edit to any bound must keep the default inside.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Printspeed_PF4i300dpiParameter : PrintspeedParameter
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
                return 150;
			}
		}

        public Printspeed_PF4i300dpiParameter()
            : base()
        {
        }
    }
}
