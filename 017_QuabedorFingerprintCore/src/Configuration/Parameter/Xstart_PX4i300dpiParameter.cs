/*
 * PX4i 300 dpi start position: default 36, maximum 1322, the same as its width maximum.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Xstart_PX4i300dpiParameter : XstartParameter
	{
		public override int DefaultValue{get {return 36;}} 
		public override int MaxValue{get {return 1322;}} 
	} 
}
