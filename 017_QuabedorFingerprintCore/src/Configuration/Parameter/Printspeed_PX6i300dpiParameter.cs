/*
 * Limits the PX6i 300 dpi speed to 100–225, with a default of 200 near the top.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Printspeed_PX6i300dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue{get {return 200;}} 
		public override int MinValue{get {return 100;}} 
		public override int MaxValue{get {return 225;}} 
	} 
}
