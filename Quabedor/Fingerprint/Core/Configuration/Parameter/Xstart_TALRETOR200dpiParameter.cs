/*
 * Caps the XstartParameter maximum at 832, equal to the Width_TALRETOR200dpiParameter maximum, and
 * keeps the inherited default and minimum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_TALRETOR200dpiParameter : XstartParameter
	{
		public override int MaxValue
		{
			get
			{
                return 832;
			}
		}

        public Xstart_TALRETOR200dpiParameter()
            : base()
        {
        }
    }
}
