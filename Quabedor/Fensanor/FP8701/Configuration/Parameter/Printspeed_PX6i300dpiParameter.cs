/*
 * Overrides the inherited PX6i 300 dpi print speed parameter so that its MinValue returns 50.
 * Every other member, and construction, comes from the base class.
 */
namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
	public class Printspeed_PX6i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX6i300dpiParameter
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

        public Printspeed_PX6i300dpiParameter()
        {
        }

        #endregion
    }
}
