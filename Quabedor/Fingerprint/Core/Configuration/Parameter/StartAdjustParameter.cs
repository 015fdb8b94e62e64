/*
 * An integer parameter on IntegerParameterBase. The range is fixed and symmetric, from -10000 to
 * 10000, with a default of 0 in the middle, and the parameter is writable and unprotected.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class StartAdjustParameter : IntegerParameterBase
	{
		public StartAdjustParameter()
		{
		}

		/// <summary>
		/// Both overloads hand the expression straight to the base constructor.
		/// </summary>
		public StartAdjustParameter(int expression) : base(expression)
		{
		}

		public StartAdjustParameter(string expression) : base(expression)
		{
		}

		public override int DefaultValue
		{
			get {return 0;}
		}

		public override int MinValue
		{
			get {return -10000;}
		}

		public override int MaxValue
		{
			get {return 10000;}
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

		public static implicit operator string(StartAdjustParameter parameter)
		{
			return parameter.ToString();
		}
	} //StartAdjustParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
