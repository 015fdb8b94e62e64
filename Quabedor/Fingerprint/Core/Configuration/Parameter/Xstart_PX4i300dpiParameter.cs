/*
 * Sets the XstartParameter default to 36 and the maximum to 1322, the same maximum that
 * Width_PX4i300dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PX4i300dpiParameter : XstartParameter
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
                return 1322;
			}
		}

        public Xstart_PX4i300dpiParameter()
            : base()
        {
        }
    }
}
