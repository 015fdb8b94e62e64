/*
 * Fixes the print speed bounds for each resolution: 203 dpi allows 2 to 6 with a default of 4, and
 * 300 dpi allows 2 to 4 with a default of 3. These getters return constants, so the inherited
 * limit setters change nothing that is read back.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class Printspeed_TALRETOR203dpiParameter : PrintSpeedParameter
	{
		public override int DefaultValue
		{
			get
			{
				return 4;
			}
		}

		public override int MinValue
		{
			get
			{
				return 2;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 6;
			}
		}

		public Printspeed_TALRETOR203dpiParameter()
		{
		}
	}

	public class Printspeed_TALRETOR300dpiParameter : PrintSpeedParameter
	{
		public override int DefaultValue
		{
			get
			{
				return 3;
			}
		}

		public override int MinValue
		{
			get
			{
				return 2;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 4;
			}
		}

		public Printspeed_TALRETOR300dpiParameter()
		{
		}
	}
}
