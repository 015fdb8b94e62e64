namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// User name with a default of "anonymous", which passes the pattern of up to 96 characters and
	/// so is used.
	/// </summary>
	public class EapUserParameter : StringParameterBase
	{						
		public EapUserParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public EapUserParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(EapUserParameter parameter)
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
