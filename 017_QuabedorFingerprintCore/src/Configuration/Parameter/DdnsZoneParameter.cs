/*
 * Holds the DdnsZone setting as a StringParameterBase parameter. Its default and ValidateExp are
 * empty strings, and both Protected and ReadOnly are false.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsZoneParameter : StringParameterBase
	{
		public DdnsZoneParameter() : base() { }
		public DdnsZoneParameter(string expression) : base(expression) { }		

		public override string DefaultValue {get {return "";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(DdnsZoneParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
