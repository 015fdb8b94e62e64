/*
 * PF4i 300 dpi width: default 1212, maximum 1248. 1212 plus the Xstart default of 36 gives 1248.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PF4i300dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 1212;}} 
		public override int MaxValue{get {return 1248;}} 
	} 
}
