/*
 * Declares a writable, unprotected string setting whose default and ValidateExp are both empty,
 * leaving all other behaviour to StringParameterBase.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsZoneParameter : StringParameterBase
	{
        public DdnsZoneParameter()
            : base()
        {
        }

		public DdnsZoneParameter(string expression)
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
        /// Implicit conversion to string through ToString; a null reference throws
        /// NullReferenceException instead of converting to null.
        /// </summary>
        public static implicit operator string(DdnsZoneParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
