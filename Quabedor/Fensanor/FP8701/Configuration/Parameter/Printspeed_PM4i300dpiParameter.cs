/*
 * Overrides the inherited PM4i 300 dpi print speed parameter so that its MinValue returns 50.
 * Every other member, and construction, comes from the base class.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class Printspeed_PM4i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PM4i300dpiParameter
	{
        #region Properties

        public override int MinValue
        {
            get
            {
                return 50;
            }
        }

        #endregion
        #region Constructors

        public Printspeed_PM4i300dpiParameter()
        {
        }

        #endregion
    }
}
