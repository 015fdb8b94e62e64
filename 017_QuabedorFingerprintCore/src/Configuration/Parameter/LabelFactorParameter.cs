/*
 * Keeps the LabelFactor setting as an IntegerParameterBase parameter with a default and inclusive
 * bounds. It is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LabelFactorParameter : IntegerParameterBase
	{
		public LabelFactorParameter() : base() { }
		public LabelFactorParameter(int expression) : base(expression) { }
		public LabelFactorParameter(string expression) : base(expression) { }

		/// <summary>
		/// 40 lies inside the 10 to 50 range below, 10 under the top.
		/// </summary>
		public override int DefaultValue {get {return 40;}}
		public override int MinValue {get {return 10;}}
		public override int MaxValue {get {return 50;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LabelFactorParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
