/*
 * Overrides only the LengthParameter default, setting it to 1800; the range stays inherited from
 * LengthParameter.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Length_TALRETOR300dpiParameter : LengthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1800;
			}
		}

        public Length_TALRETOR300dpiParameter()
            : base()
        {
        }
    }
}
