/*
 * Sets the WidthParameter default to 1286 and the maximum to 1322, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PX4i300dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1286;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1322;
			}
		}

        public Width_PX4i300dpiParameter()
            : base()
        {
        }
    }
}
