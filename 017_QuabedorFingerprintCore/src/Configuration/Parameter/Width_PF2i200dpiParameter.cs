/*
 * PF2i 200 dpi width: default 424, maximum 448. 424 plus the Xstart default of 24 gives 448.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PF2i200dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 424;}} 
		public override int MaxValue{get {return 448;}} 
	} 
}
