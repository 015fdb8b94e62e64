/*
 * Declares a string setting that StringParameterBase drives through these overrides: empty
 * default, empty ValidateExp, and neither protected nor read-only.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsTsigkeynameParameter : StringParameterBase
	{
        public DdnsTsigkeynameParameter()
            : base()
        {
        }

		public DdnsTsigkeynameParameter(string expression)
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
        /// Lets the parameter be passed where a string is expected; the result is its ToString
        /// text, and a null parameter throws.
        /// </summary>
        public static implicit operator string(DdnsTsigkeynameParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
