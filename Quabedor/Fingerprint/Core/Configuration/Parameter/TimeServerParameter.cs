/*
 * Declares a writable, unprotected string setting whose default is the host name time.nist.gov,
 * with an empty ValidateExp.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class TimeServerParameter : StringParameterBase
	{
        public TimeServerParameter()
            : base()
        {
        }

		public TimeServerParameter(string expression)
            : base(expression)
        {
        }

		public override string DefaultValue
        {
            get 
            {
				// The dots in this default are accepted by the [\w\.@]* value pattern in
				// TimeServerParameterHandler, so the whole name is captured.
				return "time.nist.gov"; 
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
        /// Forwards to ToString, so a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string(TimeServerParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
