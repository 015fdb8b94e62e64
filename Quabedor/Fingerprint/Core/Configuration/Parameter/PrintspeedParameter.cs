/*
 * An integer parameter on IntegerParameterBase whose default and bounds live in instance fields,
 * starting at 100 within 50 to 150. Each of the three values can be replaced through its property
 * setter, and a change touches only that instance.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class PrintspeedParameter : IntegerParameterBase
	{
		/// <summary>
		/// The initial value 100 sits inside the initial range of 50 to 150.
		/// </summary>
		private int defalutValue = 100;
		private int minValue = 50;
		private int maxValue = 150;

		public PrintspeedParameter() : base()
		{
		}

		public PrintspeedParameter(int expression) : base(expression)
		{
		}

		public PrintspeedParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return defalutValue;
			}
			// No setter compares its value with the others, so any caller that changes the bounds
			// must keep MinValue <= DefaultValue <= MaxValue itself.
			set
			{
				defalutValue = value;
			}
		}

		public override int MinValue
		{
			get
			{
				return minValue;
			}
			set
			{
				minValue = value;
			}
		}

		public override int MaxValue
		{
			get
			{
				return maxValue;
			}
			set
			{
				maxValue = value;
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

		public static implicit operator string(PrintspeedParameter parameter)
		{
			return parameter.ToString();
		}
	} //PrintspeedParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
