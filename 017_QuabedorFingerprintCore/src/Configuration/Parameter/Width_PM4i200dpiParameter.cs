/*
 * PM4i 200 dpi width: default 808, maximum 832. 808 plus the Xstart default of 24 gives 832.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PM4i200dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 808;}} 
		public override int MaxValue{get {return 832;}} 
	} 
}
