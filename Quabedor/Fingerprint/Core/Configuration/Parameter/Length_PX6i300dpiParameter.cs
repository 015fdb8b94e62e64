/*
 * Sets the LengthParameter default to 1800 and leaves the minimum and maximum to LengthParameter.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Length_PX6i300dpiParameter : LengthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1800;
			}
		}

        public Length_PX6i300dpiParameter()
            : base()
        {
        }
    }
}
