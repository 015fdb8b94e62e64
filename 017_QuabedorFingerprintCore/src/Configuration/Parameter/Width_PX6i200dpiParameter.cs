/*
 * PX6i 200 dpi width: default 1320, maximum 1344. 1320 plus the Xstart default of 24 gives 1344.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PX6i200dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 1320;}} 
		public override int MaxValue{get {return 1344;}} 
	} 
}
