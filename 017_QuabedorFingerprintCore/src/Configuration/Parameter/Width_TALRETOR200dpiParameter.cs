/*
 * Gives TALRETOR 200 dpi a width of 832, which is both default and maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_TALRETOR200dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 832;}} 
		public override int MaxValue{get {return 832;}} 
	} 
}
