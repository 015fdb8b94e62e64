namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Protected path, from 0 to 96 characters with no newline. The empty default passes.
	/// </summary>
	public class PACPathParameter : StringParameterBase
	{						
        public PACPathParameter() : base()
        {}

        /// <summary>
        /// The expression is passed on to the base as the value.
        /// </summary>
        public PACPathParameter(string expression) : base(expression)
        {}

		public static implicit operator string(PACPathParameter parameter)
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
