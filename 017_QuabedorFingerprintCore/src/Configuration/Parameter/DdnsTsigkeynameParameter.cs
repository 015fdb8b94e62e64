/*
 * Holds the DdnsTsigkeyname setting as a StringParameterBase parameter. Its default and
 * ValidateExp are empty strings, and it is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsTsigkeynameParameter : StringParameterBase
	{
		public DdnsTsigkeynameParameter() : base() { }
		public DdnsTsigkeynameParameter(string expression) : base(expression) { }		

		public override string DefaultValue {get {return "";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		/// <summary>
		/// Converts an instance to a string through ToString.
		/// </summary>
		public static implicit operator string(DdnsTsigkeynameParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
