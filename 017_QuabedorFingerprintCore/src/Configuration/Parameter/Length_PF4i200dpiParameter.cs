/*
 * Sets the PF4i 200 dpi default length to 1200 and restates the 10000 maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Length_PF4i200dpiParameter : LengthParameter
	{
		public override int DefaultValue{get {return 1200;}} 
		public override int MaxValue{get {return 10000;}} 
	} 
}
