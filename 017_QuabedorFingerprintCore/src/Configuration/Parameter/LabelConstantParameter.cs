/*
 * Keeps the LabelConstant setting as an IntegerParameterBase parameter with a default and
 * inclusive bounds. It is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LabelConstantParameter : IntegerParameterBase
	{
		public LabelConstantParameter() : base() { }
		public LabelConstantParameter(int expression) : base(expression) { }
		public LabelConstantParameter(string expression) : base(expression) { }

		/// <summary>
		/// 85 lies inside the 10 to 115 range below.
		/// </summary>
		public override int DefaultValue {get {return 85;}}
		public override int MinValue {get {return 10;}}
		public override int MaxValue {get {return 115;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LabelConstantParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
