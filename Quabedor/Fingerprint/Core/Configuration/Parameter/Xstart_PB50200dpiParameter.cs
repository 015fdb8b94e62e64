/*
 * Caps the XstartParameter maximum at 832 and keeps the default and minimum that XstartParameter
 * defines.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_PB50200dpiParameter : XstartParameter
	{
		public override int MaxValue
		{
			get
			{
                return 832;
			}
		}

        public Xstart_PB50200dpiParameter()
            : base()
        {
        }
    }
}
