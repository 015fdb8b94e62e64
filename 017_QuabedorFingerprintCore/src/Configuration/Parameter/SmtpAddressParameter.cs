using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class SmtpAddressParameter : StringParameterBase
	{
		public SmtpAddressParameter() : base() { }
		public SmtpAddressParameter(string expression) : base(expression) { }		

		/// <summary>
		/// The default is the all-zero IPv4 address text.
		/// </summary>
		public override string DefaultValue {get {return "0.0.0.0";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(SmtpAddressParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}

    /// <summary>
    /// Chooses how the SMTP address is set. Its enum member names are kept exactly as written.
    /// </summary>
    public class SmtpFromDhcpParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            SnmpAutFailureTrap_DHCP = 0,
            SnmpAutFailureTrap_Manual = 1
        }

        public SmtpFromDhcpParameter() : base() { }
        public SmtpFromDhcpParameter(int expression) : base(expression) { }
        public SmtpFromDhcpParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }
        /// <summary>
        /// Unlike the other printer strings in this set, these are lower case. Index 0, "dhcp", is
        /// value 0, and index 1, "manual", is value 1.
        /// </summary>
        private string[] _printerValues = { "dhcp", "manual" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// 0 selects "dhcp".
        /// </summary>
        public override int DefaultValue { get { return 0; } }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        #region Operators   
        public static implicit operator string(SmtpFromDhcpParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion		
    }  
}
