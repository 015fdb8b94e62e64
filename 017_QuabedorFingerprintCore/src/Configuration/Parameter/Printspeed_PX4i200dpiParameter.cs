/*
 * Limits the PX4i 200 dpi speed to 100–300, with a default of 200 in the middle.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Printspeed_PX4i200dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue{get {return 200;}} 
		public override int MinValue{get {return 100;}} 
		public override int MaxValue{get {return 300;}} 
	} 
}
