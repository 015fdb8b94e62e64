/*
 * Sets the XstartParameter default to 24 and the maximum to 896, the same maximum that
 * Width_PX4i200dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PX4i200dpiParameter : XstartParameter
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
                return 896;
			}
		}

        public Xstart_PX4i200dpiParameter()
            : base()
        {
        }
    }
}
