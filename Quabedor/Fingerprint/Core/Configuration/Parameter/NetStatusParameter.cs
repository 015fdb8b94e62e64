/*
 * Declares a string setting with an empty default and an empty ValidateExp that, unlike the
 * writable string settings beside it, reports ReadOnly as true.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class NetStatusParameter : StringParameterBase
	{
        public NetStatusParameter()
            : base()
        {
        }

		public NetStatusParameter(string expression)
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
                // Read-only but not protected; the two flags are set independently of each other.
                return true; 
            }
        }
		
        /// <summary>
        /// The conversion forwards to ToString, so a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string(NetStatusParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
