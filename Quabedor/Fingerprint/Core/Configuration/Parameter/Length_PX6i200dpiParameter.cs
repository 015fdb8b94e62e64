/*
 * Sets the LengthParameter default to 1200 and leaves the minimum and maximum to LengthParameter.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Length_PX6i200dpiParameter : LengthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1200;
			}
		}

        public Length_PX6i200dpiParameter()
            : base()
        {
        }
    }
}
