/*
 * Holds the DdnsTsigkey setting as a StringParameterBase parameter. Its default and ValidateExp
 * are empty strings. Protected is false, unlike AdminPasswordParameter.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class DdnsTsigkeyParameter : StringParameterBase
	{
		public DdnsTsigkeyParameter() : base() { }
		public DdnsTsigkeyParameter(string expression) : base(expression) { }		

		public override string DefaultValue {get {return "";}}
		public override string ValidateExp{get {return "";}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(DdnsTsigkeyParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
