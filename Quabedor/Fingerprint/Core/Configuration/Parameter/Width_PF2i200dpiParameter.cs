/*
 * Sets the WidthParameter default to 424 and the maximum to 448, keeping the inherited minimum;
 * the default stays below the maximum.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_PF2i200dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 424;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 448;
			}
		}

        public Width_PF2i200dpiParameter()
            : base()
        {
        }
    }
}
