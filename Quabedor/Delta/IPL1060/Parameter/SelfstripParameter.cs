/*
 * Holds the self-strip setting as an integer limited to 0 through 1 and defaulting to 0, so only
 * two settings fall within range.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class SelfstripParameter : IntegerBaseParameter
	{
		public SelfstripParameter()
		{
		}

		public SelfstripParameter(int expression) : base(expression)
		{
		}

		public SelfstripParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override int MinValue
		{
			get
			{
				return 0;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 1;
			}
		}
	}
}
