/*
 * PX4i 300 dpi width: default 1286, maximum 1322. 1286 plus the Xstart default of 36 gives 1322.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PX4i300dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 1286;}} 
		public override int MaxValue{get {return 1322;}} 
	} 
}
