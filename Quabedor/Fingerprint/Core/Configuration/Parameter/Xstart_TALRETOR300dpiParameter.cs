/*
 * Caps the XstartParameter maximum at 1248, equal to the Width_TALRETOR300dpiParameter maximum,
 * and keeps the inherited default and minimum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Xstart_TALRETOR300dpiParameter : XstartParameter
	{
		public override int MaxValue
		{
			get
			{
                return 1248;
			}
		}

        public Xstart_TALRETOR300dpiParameter()
            : base()
        {
        }
    }
}
