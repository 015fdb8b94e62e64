/*
 * Sets the WidthParameter default to 1948 and the maximum to 1984, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PX6i300dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1948;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1984;
			}
		}

        public Width_PX6i300dpiParameter()
            : base()
        {
        }
    }
}
