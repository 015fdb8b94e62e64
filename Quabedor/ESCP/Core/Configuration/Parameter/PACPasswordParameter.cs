namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected password, from 0 to 96 characters with no newline.
	/// </summary>
	public class PACPasswordParameter : StringParameterBase
	{						
		public PACPasswordParameter() : base()
		{}

		/// <summary>
		/// The expression is passed on to the base as the value.
		/// </summary>
		public PACPasswordParameter(string expression) : base(expression)
		{}

		public static implicit operator string(PACPasswordParameter properties)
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
