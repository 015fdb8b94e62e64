/*
 * Sets the XstartParameter default to 24 and the maximum to 1344, the same maximum that
 * Width_PX6i200dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PX6i200dpiParameter : XstartParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 24;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1344;
			}
		}

        public Xstart_PX6i200dpiParameter()
            : base()
        {
        }
    }
}
