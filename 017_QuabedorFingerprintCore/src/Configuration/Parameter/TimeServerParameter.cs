/*
 * Holds the time server host name as a StringParameterBase parameter. It has a fixed host-name
 * default and an empty ValidateExp, and it is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class TimeServerParameter : StringParameterBase
	{
		public TimeServerParameter() : base() { }
		public TimeServerParameter(string expression) : base(expression) { }		

		/// <summary>
		/// This host name is the default value.
		/// </summary>
		public override string DefaultValue {get {return "time.nist.gov";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(TimeServerParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}
}
