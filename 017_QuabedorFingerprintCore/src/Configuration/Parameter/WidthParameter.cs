/*
 * Keeps the print width as an IntegerParameterBase parameter with default 832 and bounds 0 to 832.
 * Model subclasses override the default and the maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class WidthParameter : IntegerParameterBase
	{
		public WidthParameter() : base() { }
		public WidthParameter(int expression) : base(expression) { }
		public WidthParameter(string expression) : base(expression) { }

		/// <summary>
		/// Default and maximum are equal here, so the default is the widest allowed value.
		/// </summary>
		public override int DefaultValue {get {return 832;}}
		public override int MinValue {get {return 0;}}
		public override int MaxValue {get {return 832;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(WidthParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
