/*
 * Keeps the SMTP port as an IntegerParameterBase parameter. It has a default and fixed inclusive
 * bounds.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class SmtpPortParameter : IntegerParameterBase
	{
		public SmtpPortParameter() : base() { }
		public SmtpPortParameter(int expression) : base(expression) { }
		public SmtpPortParameter(string expression) : base(expression) { }

		/// <summary>
		/// 25 is the standard SMTP port.
		/// </summary>
		public override int DefaultValue {get {return 25;}}
		public override int MinValue {get {return 1;}}
		/// <summary>
		/// 65535 is the largest TCP port number. The minimum of 1 excludes port 0.
		/// </summary>
		public override int MaxValue {get {return 65535;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(SmtpPortParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
