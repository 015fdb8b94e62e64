/*
 * PX6i 300 dpi width: default 1948, maximum 1984. 1948 plus the Xstart default of 36 gives 1984.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Width_PX6i300dpiParameter : WidthParameter
	{
		public override int DefaultValue{get {return 1948;}} 
		public override int MaxValue{get {return 1984;}} 
	} 
}
