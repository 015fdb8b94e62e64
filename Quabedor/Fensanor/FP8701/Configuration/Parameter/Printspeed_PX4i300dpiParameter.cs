/*
 * Overrides the inherited PX4i 300 dpi print speed parameter so that its MinValue returns 50.
 * Every other member, and construction, comes from the base class.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class Printspeed_PX4i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX4i300dpiParameter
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

        public Printspeed_PX4i300dpiParameter()
        {
        }

        #endregion
    }
}
