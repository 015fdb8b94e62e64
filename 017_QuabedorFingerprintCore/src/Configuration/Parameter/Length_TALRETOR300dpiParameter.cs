/*
 * Sets the TALRETOR 300 dpi default length to 1800.
 */
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class Length_TALRETOR300dpiParameter : LengthParameter
	{
		public override int DefaultValue{get {return 1800;}} 
	} 
}
