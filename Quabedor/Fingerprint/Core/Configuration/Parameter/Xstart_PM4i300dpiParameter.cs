/*
 * Sets the XstartParameter default to 36 and the maximum to 1248, the same maximum that
 * Width_PM4i300dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PM4i300dpiParameter : XstartParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 36;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1248;
			}
		}

        public Xstart_PM4i300dpiParameter()
            : base()
        {
        }
    }
}
