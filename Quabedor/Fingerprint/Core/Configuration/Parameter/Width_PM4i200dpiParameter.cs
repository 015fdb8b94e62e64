/*
 * Sets the WidthParameter default to 808 and the maximum to 832, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PM4i200dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 808;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 832;
			}
		}

        public Width_PM4i200dpiParameter()
            : base()
        {
        }
    }
}
