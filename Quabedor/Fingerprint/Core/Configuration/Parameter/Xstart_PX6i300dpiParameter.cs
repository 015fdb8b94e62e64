/*
 * Sets the XstartParameter default to 36 and the maximum to 1984, the same maximum that
 * Width_PX6i300dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PX6i300dpiParameter : XstartParameter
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
                return 1984;
			}
		}

        public Xstart_PX6i300dpiParameter()
            : base()
        {
        }
    }
}
