/*
 * Sets the XstartParameter default to 24 and the maximum to 448, the same maximum that
 * Width_PF2i200dpiParameter uses.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PF2i200dpiParameter : XstartParameter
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
                return 448;
			}
		}

        public Xstart_PF2i200dpiParameter()
            : base()
        {
        }
    }
}
