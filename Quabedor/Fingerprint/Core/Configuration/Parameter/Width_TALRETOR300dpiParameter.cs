/*
 * Sets both the WidthParameter default and the maximum to 1248, so the default is also the largest
 * width allowed, and the minimum is inherited.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Width_TALRETOR300dpiParameter : WidthParameter
	{
		public override int DefaultValue
		{
			get
			{
                return 1248;
			}
		}

		public override int MaxValue
		{
			get
			{
                return 1248;
			}
		}

        public Width_TALRETOR300dpiParameter()
            : base()
        {
        }
    }
}
