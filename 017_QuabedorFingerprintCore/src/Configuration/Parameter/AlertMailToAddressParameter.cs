/*
 * Holds the recipient address for alert mail as a StringParameterBase parameter. It uses the same
 * Description text and the same ValidateExp pattern as the sender address, and its default is
 * empty.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class AlertMailToAddressParameter : StringParameterBase
	{
        public AlertMailToAddressParameter()
            : base()
        {

        }
		public AlertMailToAddressParameter(string expression) : base(expression) { }

		public override string Description
        {
            get
            {
                return string.Format("This Parameter requires a string value of format 'a@b.c'.");                
            }
        }

        public override string DefaultValue { get { return ""; } }
        public override string ValidateExp { get { return @"\w+@\w+\.\w+|^$"; } }
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(AlertMailToAddressParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
