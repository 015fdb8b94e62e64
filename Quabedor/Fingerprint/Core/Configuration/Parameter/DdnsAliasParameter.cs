/*
 * Declares a free-text string setting with an empty default and an empty ValidateExp, neither
 * protected nor read-only, driven entirely by StringParameterBase through these overrides.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsAliasParameter : StringParameterBase
	{
        public DdnsAliasParameter()
            : base()
        {
        }

		public DdnsAliasParameter(string expression)
            : base(expression)
        {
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
                return @""; 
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
		
        /// <summary>
        /// Converts by calling ToString, so a null parameter throws NullReferenceException instead
        /// of yielding null.
        /// </summary>
        public static implicit operator string(DdnsAliasParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
