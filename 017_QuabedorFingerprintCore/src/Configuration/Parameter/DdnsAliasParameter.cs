/*
 * Holds the DdnsAlias setting as a StringParameterBase parameter. Its default and its ValidateExp
 * are both empty strings, and it reports itself as neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsAliasParameter : StringParameterBase
	{
		public DdnsAliasParameter() : base() { }
		public DdnsAliasParameter(string expression) : base(expression) { }		

		public override string DefaultValue {get {return "";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		/// <summary>
		/// Converts an instance to a string through ToString.
		/// </summary>
		public static implicit operator string(DdnsAliasParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
