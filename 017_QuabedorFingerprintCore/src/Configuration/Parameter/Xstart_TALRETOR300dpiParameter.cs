/*
 * For TALRETOR 300 dpi, the maximum is 1248; default 0 is inherited.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Xstart_TALRETOR300dpiParameter : XstartParameter
	{
		public override int MaxValue{get {return 1248;}} 
	} 
}
