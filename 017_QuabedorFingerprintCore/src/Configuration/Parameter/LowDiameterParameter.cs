/*
 * Keeps the LowDiameter setting as an IntegerParameterBase parameter with a default and inclusive
 * bounds. It is neither protected nor read-only.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LowDiameterParameter : IntegerParameterBase
	{
		public LowDiameterParameter() : base() { }
		public LowDiameterParameter(int expression) : base(expression) { }
		public LowDiameterParameter(string expression) : base(expression) { }

		/// <summary>
		/// The default of 0 equals the minimum of the 0 to 100 range.
		/// </summary>
		public override int DefaultValue {get {return 0;}}
		public override int MinValue {get {return 0;}}
		public override int MaxValue {get {return 100;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LowDiameterParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
