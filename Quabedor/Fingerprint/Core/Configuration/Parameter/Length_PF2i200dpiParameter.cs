/*
 * Overrides only the LengthParameter default, setting it to 1200; the limits stay as
 * LengthParameter defines them.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Length_PF2i200dpiParameter : LengthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1200;
			}
		}

        public Length_PF2i200dpiParameter()
            : base()
        {
        }
    }
}
