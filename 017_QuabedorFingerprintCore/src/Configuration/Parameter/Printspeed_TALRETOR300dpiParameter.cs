/*
 * Limits the TALRETOR 300 dpi speed to 50–75, with a default of 75 at the top.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Printspeed_TALRETOR300dpiParameter : PrintspeedParameter
	{
		public override int DefaultValue{get {return 75;}} 
		public override int MinValue{get {return 50;}} 
		public override int MaxValue{get {return 75;}} 
	} 
}
