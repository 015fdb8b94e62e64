/*
 * Keeps the label length as an IntegerParameterBase parameter with default 1200 and bounds 0 to
 * 10000. The model-specific Length_ classes derive from it and override only what differs.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class LengthParameter : IntegerParameterBase
	{
		public LengthParameter() : base() { }
		public LengthParameter(int expression) : base(expression) { }
		public LengthParameter(string expression) : base(expression) { }

		/// <summary>
		/// Subclasses replace this default, for example 1800 for the 300 dpi models.
		/// </summary>
		public override int DefaultValue {get {return 1200;}}
		public override int MinValue {get {return 0;}}
		public override int MaxValue {get {return 10000;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(LengthParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
