/*
 * Sets the PX6i 200 dpi default length to 1200.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Length_PX6i200dpiParameter : LengthParameter
	{
		public override int DefaultValue{get {return 1200;}} 
	} 
}
