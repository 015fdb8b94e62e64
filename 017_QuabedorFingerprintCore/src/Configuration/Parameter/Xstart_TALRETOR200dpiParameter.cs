/*
 * For TALRETOR 200 dpi, the maximum stays 832; default 0 is inherited.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Xstart_TALRETOR200dpiParameter : XstartParameter
	{
		public override int MaxValue{get {return 832;}} 
	} 
}
