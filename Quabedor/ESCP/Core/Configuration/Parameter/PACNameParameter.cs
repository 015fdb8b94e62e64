namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only name. An empty pattern accepts any text.
	/// </summary>
	public class PACNameParameter : StringParameterBase
	{						
		public PACNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public PACNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(PACNameParameter parameter)
		{
			return parameter.ToString();
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}

		public override string ValidateExp
		{
			get
			{
				return "";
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
				return true;
			}
		}
 				
	}
}
