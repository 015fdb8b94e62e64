namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected client key password, from 0 to 96 characters with no newline.
	/// </summary>
	public class ClientKeyPasswordParameter : StringParameterBase
	{						
		public ClientKeyPasswordParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ClientKeyPasswordParameter(string expression) : base(expression)
		{}

		public static implicit operator string(ClientKeyPasswordParameter properties)
		{
			return properties.ToString();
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
