/*
 * Keeps the LabelOffset setting as an IntegerParameterBase parameter. It is the only one in this
 * set whose range goes below zero.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LabelOffsetParameter : IntegerParameterBase
	{
		public LabelOffsetParameter() : base() { }
		public LabelOffsetParameter(int expression) : base(expression) { }
		public LabelOffsetParameter(string expression) : base(expression) { }

		/// <summary>
		/// 0 sits at the centre of the symmetric −50 to +50 range.
		/// </summary>
		public override int DefaultValue {get {return 0;}}
		public override int MinValue {get {return -50;}}
		public override int MaxValue {get {return 50;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LabelOffsetParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
