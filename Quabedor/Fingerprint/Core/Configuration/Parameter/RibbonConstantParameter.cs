/*
 * An integer parameter on IntegerParameterBase with fixed values. The default is 90, the range is
 * 10 to 115, and there are no setters, so every instance reports the same three numbers.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class RibbonConstantParameter : IntegerParameterBase
	{
		public RibbonConstantParameter()
		{
		}

		/// <summary>
		/// The int and string forms are both passed unchanged to the base constructor.
		/// </summary>
		public RibbonConstantParameter(int expression) : base(expression)
		{
		}

		public RibbonConstantParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 90;
			}
		}

		public override int MinValue
		{
			get
			{
				return 10;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 115;
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}
		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static implicit operator string(RibbonConstantParameter parameter)
		{
			return parameter.ToString();
		}
	} //RibbonConstantParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
