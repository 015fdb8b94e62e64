/*
 * Holds top of form as an integer that may go slightly negative, bounded -10 to 4000, with a
 * default of 20.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class TopofFormParameter : IntegerBaseParameter
	{
		public TopofFormParameter()
		{
		}

		public TopofFormParameter(int expression) : base(expression)
		{
		}

		public TopofFormParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 20;
			}
		}

		public override int MinValue
		{
			get
			{
				return -10;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 4000;
			}
		}
	}
}
