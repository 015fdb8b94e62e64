/*
 * Gives TALRETOR 300 dpi a width of 1248, which is both default and maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_TALRETOR300dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 1248;}} 
		public override int MaxValue{get {return 1248;}} 
	} 
}
