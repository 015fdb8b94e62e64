namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Outer name with a default of "anonymous" and up to 96 characters with no newline.
	/// </summary>
	public class OuterNameParameter : StringParameterBase
	{						
		public OuterNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public OuterNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(OuterNameParameter parameter)
		{
			return parameter.ToString();
		}

		public override string DefaultValue
		{
			get
			{
				return "anonymous";
			}
		}


		public override string ValidateExp
		{
			get
			{
				return @"^.{0,96}$";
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
	}
}
