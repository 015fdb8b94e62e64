/*
 * Sets both the WidthParameter default and the maximum to 832, so the default is also the largest
 * width allowed, and the minimum is inherited.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_TALRETOR200dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 832;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 832;
			}
		}

        public Width_TALRETOR200dpiParameter()
            : base()
        {
        }
    }
}
