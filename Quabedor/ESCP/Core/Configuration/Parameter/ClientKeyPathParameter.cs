namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected client key path, from 0 to 96 characters with no newline.
	/// </summary>
	public class ClientKeyPathParameter : StringParameterBase
	{						
		public ClientKeyPathParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ClientKeyPathParameter(string expression) : base(expression)
		{}

		public static implicit operator string(ClientKeyPathParameter parameter)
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
				return true;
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
