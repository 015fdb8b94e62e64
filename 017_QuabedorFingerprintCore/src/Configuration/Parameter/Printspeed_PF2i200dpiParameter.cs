/*
 * Limits the PF2i 200 dpi speed to 100–200, with a default of 100 at the bottom.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Printspeed_PF2i200dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue{get {return 100;}} 
		public override int MinValue{get {return 100;}} 
		public override int MaxValue{get {return 200;}} 
	} 
}
