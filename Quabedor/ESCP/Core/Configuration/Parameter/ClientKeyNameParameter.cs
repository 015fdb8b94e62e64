namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Read-only client key name. An empty ValidateExp accepts any string.
	/// </summary>
	public class ClientKeyNameParameter : StringParameterBase
	{						
		public ClientKeyNameParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public ClientKeyNameParameter(string expression) : base(expression)
		{}
          
		public static implicit operator string(ClientKeyNameParameter parameter)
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
