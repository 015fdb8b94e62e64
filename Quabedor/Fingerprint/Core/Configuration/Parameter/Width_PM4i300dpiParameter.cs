/*
 * Sets the WidthParameter default to 1212 and the maximum to 1248, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PM4i300dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1212;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1248;
			}
		}

        public Width_PM4i300dpiParameter()
            : base()
        {
        }
    }
}
