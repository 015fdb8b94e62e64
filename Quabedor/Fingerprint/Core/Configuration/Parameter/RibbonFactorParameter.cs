/*
 * An integer parameter on IntegerParameterBase with constant values. The default is 25, the
 * allowed range is 10 to 50, and the parameter is neither protected nor read-only.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class RibbonFactorParameter : IntegerParameterBase
	{
		public RibbonFactorParameter()
		{
		}

		/// <summary>
		/// Both overloads pass the expression unchanged to IntegerParameterBase.
		/// </summary>
		public RibbonFactorParameter(int expression) : base(expression)
		{
		}

		public RibbonFactorParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 25;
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
				return 50;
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

		public static implicit operator string(RibbonFactorParameter parameter)
		{
			return parameter.ToString();
		}
	} //RibbonFactorParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
