/*
 * Sets the WidthParameter default to 1320 and the maximum to 1344, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PX6i200dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1320;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1344;
			}
		}

        public Width_PX6i200dpiParameter()
            : base()
        {
        }
    }
}
