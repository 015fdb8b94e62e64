/*
 * Limits the TALRETOR 200 dpi speed to 50–100, with a default of 100 at the top.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Printspeed_TALRETOR200dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue{get {return 100;}} 
		public override int MinValue{get {return 50;}} 
		public override int MaxValue{get {return 100;}} 
	} 
}
