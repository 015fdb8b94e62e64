/*
 * PX4i 200 dpi start position: default 24, maximum 896, the same as its width maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Xstart_PX4i200dpiParameter : XstartParameter
	{
		public override int DefaultValue{get {return 24;}} 
		public override int MaxValue{get {return 896;}} 
	} 
}
