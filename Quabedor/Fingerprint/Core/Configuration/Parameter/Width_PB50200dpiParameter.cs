/*
 * Sets the WidthParameter default to 864 and the maximum to 896, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PB50200dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 864;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 896;
			}
		}

        public Width_PB50200dpiParameter()
            : base()
        {
        }
    }
}
