/*
 * Declares a writable, unprotected free-text string setting with an empty default and an empty
 * ValidateExp, configured entirely through the StringParameterBase overrides.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsTsigkeyParameter : StringParameterBase
	{
        public DdnsTsigkeyParameter()
            : base()
        {
        }

		public DdnsTsigkeyParameter(string expression)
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
        /// The conversion simply forwards to ToString, so a null parameter throws
        /// NullReferenceException rather than producing null.
        /// </summary>
        public static implicit operator string(DdnsTsigkeyParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
