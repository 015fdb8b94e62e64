/*
 * PF2i 200 dpi start position: default 24, maximum 448, the same as its width maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Xstart_PF2i200dpiParameter : XstartParameter
	{
		public override int DefaultValue{get {return 24;}} 
		public override int MaxValue{get {return 448;}} 
	} 
}
