/*
 * Holds the admin password as a StringParameterBase parameter. It is the only parameter in this
 * set whose Protected property returns true. ReadOnly stays false, so the value can still be
 * changed.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class AdminPasswordParameter : StringParameterBase
	{
		public AdminPasswordParameter() : base() { }
		public AdminPasswordParameter(string expression) : base(expression) { }		

		/// <summary>
		/// This is the default value.
		/// </summary>
		public override string DefaultValue {get {return "pass";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return true;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(AdminPasswordParameter Parameter)
		{
			return Parameter.ToString();
		}   
		#endregion		
	}     
}
