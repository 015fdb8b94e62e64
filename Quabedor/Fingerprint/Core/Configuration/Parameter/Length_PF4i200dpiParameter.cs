/*
 * Gives the LengthParameter setting a default of 1200 and raises its maximum to 10000, keeping the
 * inherited minimum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Length_PF4i200dpiParameter : LengthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1200;
			}
		}

        public override int MaxValue
        {
            get
            {
                return 10000;
            }
        }

        public Length_PF4i200dpiParameter()
            : base()
        {
        }
    }
}
