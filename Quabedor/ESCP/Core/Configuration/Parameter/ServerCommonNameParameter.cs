namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Common name, from 0 to 96 characters with no newline, so the empty default passes.
	/// </summary>
	public class ServerCommonNameParameter : StringParameterBase
	{						
		public ServerCommonNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ServerCommonNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(ServerCommonNameParameter parameter)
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
