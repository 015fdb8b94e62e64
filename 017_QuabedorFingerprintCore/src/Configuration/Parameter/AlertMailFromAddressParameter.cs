/*
 * Holds the sender address for alert mail as a StringParameterBase parameter. It adds a
 * Description telling the user the expected format, and a ValidateExp pattern that accepts a
 * simple address or an empty value.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class AlertMailFromAddressParameter : StringParameterBase
	{
		public AlertMailFromAddressParameter() : base() { }
		public AlertMailFromAddressParameter(string expression) : base(expression) { }

        public override string Description
        {
            get
            {
                // string.Format has no arguments here, so the text is returned unchanged.
                return string.Format("This Parameter requires a string value of format 'a@b.c'.");                
            }
        }

        public override string DefaultValue {get {return "";}}
        public override string ValidateExp { get { return @"\w+@\w+\.\w+|^$"; } }
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(AlertMailFromAddressParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
