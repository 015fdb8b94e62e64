/*
 * PX4i 200 dpi width: default 872, maximum 896. 872 plus the Xstart default of 24 gives 896.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PX4i200dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 872;}} 
		public override int MaxValue{get {return 896;}} 
	} 
}
