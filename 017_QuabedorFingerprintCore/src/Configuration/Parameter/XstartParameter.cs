/*
 * Keeps the horizontal start position as an IntegerParameterBase parameter with default 0 and
 * bounds 0 to 832. Model subclasses raise the maximum and the default.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class XstartParameter : IntegerParameterBase
	{
		public XstartParameter() : base() { }
		public XstartParameter(int expression) : base(expression) { }
		public XstartParameter(string expression) : base(expression) { }

		/// <summary>
		/// Subclasses for other models replace this with 24 or 36.
		/// </summary>
		public override int DefaultValue {get {return 0;}}
		public override int MinValue {get {return 0;}}
		public override int MaxValue {get {return 832;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(XstartParameter parameter)
		{
			return parameter.ToString();
		}   
		#endregion		
	}     
}
