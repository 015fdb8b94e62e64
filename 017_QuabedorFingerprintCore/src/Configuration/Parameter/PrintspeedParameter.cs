/*
 * Keeps the print speed as an IntegerParameterBase parameter with default 100 and bounds 50 to
 * 150. The model-specific Printspeed_ classes replace all three values.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class PrintspeedParameter : IntegerParameterBase
	{
		public PrintspeedParameter() : base() { }
		public PrintspeedParameter(int expression) : base(expression) { }
		public PrintspeedParameter(string expression) : base(expression) { }

		/// <summary>
		/// Subclasses override this default and both bounds, so this range does not limit them.
		/// </summary>
		public override int DefaultValue {get {return 100;}}
		public override int MinValue {get {return 50;}}
		public override int MaxValue {get {return 150;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(PrintspeedParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
