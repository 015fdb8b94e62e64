/*
 * Sets the XstartParameter default to 24 and the maximum to 832, the same maximum that
 * Width_PM4i200dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PM4i200dpiParameter : XstartParameter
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
                return 832;
			}
		}

        public Xstart_PM4i200dpiParameter()
            : base()
        {
        }
    }
}
