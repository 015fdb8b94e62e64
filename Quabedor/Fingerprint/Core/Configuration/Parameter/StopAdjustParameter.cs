/*
 * An integer parameter on IntegerParameterBase with the same constants as StartAdjustParameter.
 * The default is 0, the bounds are -10000 and 10000, and the parameter is writable and
 * unprotected.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class StopAdjustParameter : IntegerParameterBase
	{
		public StopAdjustParameter()
		{
		}

		public StopAdjustParameter(int expression) : base(expression)
		{
		}

		public StopAdjustParameter(string expression) : base(expression)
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

		/// <summary>
		/// The conversion uses ToString, so converting null throws.
		/// </summary>
		public static implicit operator string(StopAdjustParameter parameter)
		{
			return parameter.ToString();
		}
	} //StopAdjustParameter
}
