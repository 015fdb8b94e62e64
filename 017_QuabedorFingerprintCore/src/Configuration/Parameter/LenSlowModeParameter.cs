/*
 * Keeps the LenSlowMode setting as an IntegerParameterBase parameter with a default and inclusive
 * bounds. It is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LenSlowModeParameter : IntegerParameterBase
	{
		public LenSlowModeParameter() : base() { }
		public LenSlowModeParameter(int expression) : base(expression) { }
		public LenSlowModeParameter(string expression) : base(expression) { }

		/// <summary>
		/// The default of 0 equals the minimum. The maximum of 100000 is the widest range in this
		/// set.
		/// </summary>
		public override int DefaultValue {get {return 0;}}
		public override int MinValue {get {return 0;}}
		public override int MaxValue {get {return 100000;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LenSlowModeParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
